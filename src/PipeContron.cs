/*
 * Places a group of pipes relative to a camera and changes its x only when it wraps, so its motion
 * relative to the camera comes from the camera moving. Once the group is 10 units behind the
 * camera, it jumps 24 units right to a random height. Inside the camera window its children fade
 * in and grow; more than 6 units behind, they shrink and fade while the group drifts vertically.
 * Nothing runs while the player is dead.
 */
using UnityEngine;

/// <summary>
/// Pipe group placed relative to the camera; sinkDirection flips on each wrap, so the drift
/// alternates between down and up.
/// </summary>
public class PipeContron : MonoBehaviour {
    public GameObject cam;
    private int sinkDirection = 1;
    
	// Use this for initialization
	void Start () {
        // The int overload of Random.Range(-1, 2) picks y -1, 0 or 1.
        transform.position = new Vector2(transform.position.x, UnityEngine.Random.Range(-1, 2));
        
	}
	
	// Update is called once per frame
	void Update () {
        if (PlayerControl.check_die)
        {
            return;
        }

	
        if (transform.position.x < cam.transform.position.x - 10)
        {
            // Example: with the camera at x 30, a group at 19.9 wraps to 43.9, which is 13.9
            // ahead.
            transform.position = new Vector2(transform.position.x + 24, UnityEngine.Random.Range(-1, 2));
            sinkDirection = sinkDirection * -1;
        }
        // From 6 units behind to 7 ahead, each child gains 0.02 alpha per frame and grows by 0.02
        // toward a y scale of 1, or of -1 for a flipped child.
        if (transform.position.x < cam.transform.position.x + 7 && transform.position.x > cam.transform.position.x - 6)
        {
            foreach (Transform child in transform)
            {
                Color cl = child.GetComponent<Renderer>().material.color;
                cl.a += 0.02f;
                child.GetComponent<Renderer>().material.color = cl;
                if (child.transform.localScale.y > 0)
                {
                    if (child.transform.localScale.y < 1)
                    {
                        child.transform.localScale += new Vector3(0.02f, 0.02f, 0.02f);
                    }
                }
                if (child.transform.localScale.y < 0)
                {
                    if (child.transform.localScale.y > -1)
                    {
                        child.transform.localScale += new Vector3(0.02f, -0.02f, 0.02f);
                    }
                }
            }
        }
        // Past 6 units behind the camera, the group drifts by 3 units times sinkDirection while its
        // children shrink and fade.
        if (transform.position.x < cam.transform.position.x - 6)
        {
            // The target is recomputed from the current y each frame, so the group moves a steady
            // 0.15 units times sinkDirection per frame.
            transform.position = Vector3.Lerp(transform.position,new Vector2(transform.position.x, transform.position.y - 3*sinkDirection), 0.05f);
            foreach (Transform child in transform)
            {
                // Shrinking stops within 0.05 of zero, so the sign of the y scale, which marks
                // flipped children, never changes.
                if (child.transform.localScale.y > 0.05)
                {
                    child.transform.localScale -= new Vector3(0.02f, 0.02f, 0.02f);
                    
                }
                if (child.transform.localScale.y < -0.05)
                {
                    child.transform.localScale -= new Vector3(0.02f, -0.02f, 0.02f);
                }

                Color cl = child.GetComponent<Renderer>().material.color;
                cl.a -= 0.02f;
                child.GetComponent<Renderer>().material.color = cl;
            }
        }
	}
}
