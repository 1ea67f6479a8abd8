using UnityEngine;

/// <summary>
/// Type "die" objects destroy themselves after 0.8 s.
/// </summary>
public class ParticleControl : MonoBehaviour {
    public string type;
	// Use this for initialization
	void Start () {
        if (type == "die")
        {
            Destroy(gameObject, 0.8f);
        }
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
}
