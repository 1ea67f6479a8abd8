using UnityEngine;

/// <summary>
/// From the 7th whole second of play, snaps to x 17 during every whole second that is a multiple of
/// 7.
/// </summary>
public class DorControl : MonoBehaviour {
    private int time;
    public static bool start;
	// Use this for initialization
	void Start () {
        start = false;
        time = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // Uses time since startup, not since the level loaded.
        time = (int)Time.time;
        if (time % 7 == 0 && time != 0)
        {
            transform.position = new Vector2(17, 0);
            start = true;
        }

    }
}
