using UnityEngine;
using System.Collections;

/// <summary>
/// Eases back to (0,0,-10) and starts a random spin on every 7th whole second of the level.
/// </summary>
public class CameraControl : MonoBehaviour {
    

  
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
        // The camera freezes once the player is dead.
        if (PlayerControl.check_die)
        {
            return;
        }
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(0, 0, -10), 0.5f);
        int temp = (int)Time.timeSinceLevelLoad;
        // k keeps the spin from starting again within the same whole second; stopRotate clears it.
        if (temp % 7 == 0 && k == 0 && temp != 0)
        {
            k++;
            is_rotate = true;
            d = 0;
        }
        if (is_rotate)
        {
            // Turns 1.5 to 3 degrees per frame, so the speed depends on frame rate.
            transform.Rotate(new Vector3(0, 0, v * Random.Range(1.5f, 3f)));
            if (d == 0)
            {
                d++;
                StartCoroutine(stopRotate());
                StartCoroutine(Swap());
            }
        }
	}
    private IEnumerator Swap()
    {
        // The int overload of Random.Range excludes the max, so this always waits 1 second.
        yield return new WaitForSeconds(Random.Range(1, 2));
        // A 50% chance to reverse the spin halfway through.
        int ch = Random.Range(0, 2);
        if (ch == 0)
        {
            v = v * -1;
        }
    }
    private IEnumerator stopRotate()
    {
        yield return new WaitForSeconds(Random.Range(2.5f, 4f));
        int ch = Random.Range(0, 2);
        
        if (ch == 0)
        {
            // Picks the direction for the next spin.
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
