using UnityEngine;
using System.Collections;

/// <summary>
/// Follows the player 4 units ahead and spins on every 15th whole second.
/// </summary>
public class CameraLv2 : MonoBehaviour {
    public GameObject player;
    private bool is_rotate;
    private float eler; 
    private int d; 
    private int k;
    private int v;
	// Use this for initialization
	void Start () {
        is_rotate = false;
        v = 1;
		
	}
	
	// Update is called once per frame
	void Update () {
       
        // Y is pinned to 0, so the camera never follows the player vertically.
        transform.position = new Vector3(player.transform.position.x + 4, 0, -10);
        int temp = (int)Time.timeSinceLevelLoad;
        // k blocks a restart in the same second until stopRotate clears it.
        if (temp % 15 == 0 && k == 0 && temp != 0)
        {
            k++;
            is_rotate = true;
            d = 0;
        }
        if (is_rotate)
        {
            transform.Rotate(new Vector3(0, 0, v * Random.Range(1.5f, 3f)));
            if (d == 0)
            {
                d++;
                StartCoroutine(stopRotate());
            }
        }
		
	}
    private IEnumerator stopRotate()
    {
        // The spin lasts 2.5 to 3 seconds, then a new direction is picked at random.
        yield return new WaitForSeconds(Random.Range(2.5f, 3f));
        int ch = Random.Range(0, 2);
        if (ch == 0)
        {
            v = 1;
        }
        if (ch == 1)
        {
            v = -1;
        }
        is_rotate = false;
        k = 0;
    }
}
