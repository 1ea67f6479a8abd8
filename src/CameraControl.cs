/*
 * Spins the camera around its view axis each time the whole seconds since level load reach a
 * multiple of 7, while easing it back to (0, 0, -10); everything stops once the player has died.
 * On each spin Update launches two coroutines once: Swap may reverse direction partway through,
 * and stopRotate ends the spin, picks the next direction and re-arms the trigger.
 */
using UnityEngine;
using System.Collections;

public class CameraControl : MonoBehaviour {
    

  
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
        if (PlayerControl.check_die)
        {
            return;
        }
        // MoveTowards caps each frame's step at 0.5 units, so a 2-unit offset is gone after four
        // frames.
        transform.localPosition = Vector3.MoveTowards(transform.localPosition, new Vector3(0, 0, -10), 0.5f);
        int second = (int)Time.timeSinceLevelLoad;
        // spinStarted keeps the spin from starting again within the same whole second; stopRotate
        // clears it.
        if (second % 7 == 0 && spinStarted == 0 && second != 0)
        {
            spinStarted++;
            is_rotate = true;
            timersStarted = 0;
        }
        if (is_rotate)
        {
            // Each frame turns 1.5 to 3 degrees, signed by spinDirection and not scaled by frame
            // time.
            transform.Rotate(new Vector3(0, 0, spinDirection * Random.Range(1.5f, 3f)));
            // timersStarted limits the coroutines to one launch per spin instead of one per frame.
            if (timersStarted == 0)
            {
                timersStarted++;
                StartCoroutine(stopRotate());
                StartCoroutine(Swap());
            }
        }
	}
    private IEnumerator Swap()
    {
        // The int overload of Random.Range excludes its upper bound, so this waits exactly 1
        // second.
        yield return new WaitForSeconds(Random.Range(1, 2));
        int coin = Random.Range(0, 2);
        if (coin == 0)
        {
            spinDirection = spinDirection * -1;
        }
    }
    private IEnumerator stopRotate()
    {
        yield return new WaitForSeconds(Random.Range(2.5f, 4f));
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
        // The wait is at least 2.5 seconds, so by now the second has moved on and the trigger does
        // not fire again at once.
        spinStarted = 0;
    }
}
