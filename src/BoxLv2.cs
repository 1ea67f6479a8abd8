using UnityEngine;

/// <summary>
/// Only logs its starting position.
/// </summary>
public class BoxLv2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Debug.Log(transform.position);
	}
	
	// Update is called once per frame
	void Update () {
      
	}
}
