/*
 * Keeps the camera 4 units right of the player at y 0. Every 15 whole seconds since level load it
 * spins the camera around its view axis. Update launches stopRotate once per spin; stopRotate ends
 * the spin after 2.5 to 3 seconds, picks the next direction at random and re-arms the trigger.
 */
using UnityEngine;
using System.Collections;

public class CameraLv2 : MonoBehaviour {
    public GameObject player;
    private bool is_rotate;
    private float eler; 
    private int timersStarted; 
    private int spinStarted;
    private int spinDirection;
	// Use this for initialization
	void Start () {
        is_rotate = false;
        spinDirection = 1;
		
	}
	
	// Update is called once per frame
	void Update () {
       
        // The fixed y and z mean the camera follows only the player's x.
        transform.position = new Vector3(player.transform.position.x + 4, 0, -10);
        int second = (int)Time.timeSinceLevelLoad;
        // spinStarted blocks a restart in the same second until stopRotate clears it.
        if (second % 15 == 0 && spinStarted == 0 && second != 0)
        {
            spinStarted++;
            is_rotate = true;
            timersStarted = 0;
        }
        if (is_rotate)
        {
            // The step is 1.5 to 3 degrees per frame, not scaled by frame time.
            transform.Rotate(new Vector3(0, 0, spinDirection * Random.Range(1.5f, 3f)));
            if (timersStarted == 0)
            {
                timersStarted++;
                StartCoroutine(stopRotate());
            }
        }
		
	}
    private IEnumerator stopRotate()
    {
        yield return new WaitForSeconds(Random.Range(2.5f, 3f));
        int coin = Random.Range(0, 2);
        if (coin == 0)
        {
            spinDirection = 1;
        }
        if (coin == 1)
        {
            spinDirection = -1;
        }
        is_rotate = false;
        spinStarted = 0;
    }
}
