/*
 * Scrolls a block left at 5 units per second, shrinks it once it is past x -5, and past x -10
 * moves it 21 units right with its scale reset. A block above y 0 gets scale 1 and a block below
 * gets the y-mirrored scale -1.
 */
using UnityEngine;

public class BlockTop : MonoBehaviour {

    public string type;
    private int d;
    private int dd;
    private Vector2 pos1;
    private Vector2 pos2;
	// Use this for initialization
	void Start () {
        d = 0;
        dd = 0;
    }
	
	// Update is called once per frame
	void Update () {
        
        transform.position += Vector3.left * Time.smoothDeltaTime * 5.0f;
        if (transform.position.x < -5)
        {
            if (transform.localScale.y > 0)
            {
                transform.localScale -= new Vector3(0.02f, 0.02f, 0.02f);
            }
            if (transform.localScale.y < 0)
            {
                // A negative y scale shrinks toward zero by adding 0.02 to y, so the mirrored
                // block shrinks too.
                transform.localScale -= new Vector3(0.02f, -0.02f, 0.02f);
            }
        }
        if (transform.position.x < -10)
        {
            if (transform.position.y > 0)
            {
                // Example: a block at x -10.1 reappears at x 10.9.
                transform.position = new Vector2(transform.position.x + 21, transform.position.y);
                transform.localScale = new Vector3(1, 1, 1);
                d = 0;
            }
            if (transform.position.y < 0)
            {
                transform.localScale = new Vector3(1, -1, 1);
                transform.position = new Vector2(transform.position.x + 21, transform.position.y);
                dd = 0;
            }
        }
	}
}
