/*
 * Scrolls an object left in LateUpdate and recycles it to the right once it passes x -10; it halts
 * while the player is dead. Objects typed "factory" drift at 2 units per second and wrap 20 units.
 * All others move at the shared speed and wrap 23 units to a new height with full opacity and
 * scale. Past x 9 they are pulled toward the middle, and past x -7 they shrink and fade. Type "a"
 * objects restart at y 6 or -6 and ease to y 1 or -1, and the lower one is mirrored.
 */
using UnityEngine;
using System;

public class Move : MonoBehaviour {

    /// <summary>
    /// Because speed is static, one write changes the pace of every non-factory mover, and each
    /// instance's Start sets it back to 12.
    /// </summary>
    public static float speed = 12;
    private int d;
    public string type;
	// Use this for initialization
	void Start () {
        d = 0;
        speed = 12;
	}
    void Update()
    {
   
    }
	void LateUpdate () {
        if (PlayerControl.check_die)
        {
            return;
        }
        
        if (type == "factory")
        {
            transform.position += Vector3.left * Time.smoothDeltaTime * 2.0f;
            if (transform.position.x < -10)
            {
                transform.position = new Vector2(transform.position.x + 20, transform.position.y);
            }
        }
        else
        {
            transform.position += Vector3.left * Time.smoothDeltaTime * speed;
            if (transform.position.x < -10)
            {
                // The int overload of Random.Range(-6, 6) gives a whole-number y from -6 to 5.
                transform.position = new Vector2(transform.position.x + 23, UnityEngine.Random.Range(-6, 6));
                // Opacity is restored here because the fade past x -7 lowered it.
                Color cl = GetComponent<Renderer>().material.color;
                cl.a = 1f;
                GetComponent<Renderer>().material.color = cl;
                int coin = UnityEngine.Random.Range(0, 2);
                // Type "a" then moves a further 5 units right in local coordinates and to y 6 or
                // -6, which replaces the random height.
                if (coin == 0 && type == "a")
                {
                    transform.localPosition = new Vector2(transform.localPosition.x + 5, 6);
                }
                if (coin == 1 && type == "a")
                {
                    transform.localPosition = new Vector2(transform.localPosition.x + 5, -6);
                }
                transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            }
            if (transform.position.x < 9)
            {
                if (type == "a")
                {
                    // A lerp factor of 0.5 per frame halves the gap: starting from y 6, the item
                    // reaches 3.5, then 2.25, on its way to 1.
                    if (transform.localPosition.y > 0)
                    {
                        transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector2(transform.localPosition.x, 1), 0.5f);
                        // Sets y scale to the x scale, mirrored for the lower item, so the shrink past
                        // x -7 is kept.
                        transform.localScale = new Vector2(transform.localScale.x, transform.localScale.x);
                    }
                    else
                    {
                        transform.localPosition = Vector3.Lerp(transform.localPosition, new Vector2(transform.localPosition.x, -1), 0.5f);
                        transform.localScale = new Vector2(transform.localScale.x, -transform.localScale.x);
                    }
                }
                else
                {
                    // Other types close 22% of the gap to y 0 each frame.
                    transform.position = Vector3.Lerp(transform.position, new Vector2(transform.position.x,0), 0.22f);
                }
            }
            if (transform.position.x < -7)
            {
                if (transform.localScale.x > 0)
                {
                    // The item shrinks 0.05 per frame on every axis while its x scale is positive.
                    // Alpha drops 0.06 per frame, so a fully opaque item reaches zero after 17
                    // frames.
                    transform.localScale -= new Vector3(0.05f, 0.05f, 0.05f);
                }
                Color cl = GetComponent<Renderer>().material.color;
                cl.a -= 0.06f;
                GetComponent<Renderer>().material.color = cl;
            }
        }
    }
}
