using UnityEngine;

/// <summary>
/// Fades the sprite out and in again about every 10 seconds, moving through five backgrounds.
/// </summary>
public class TranferBackGround : MonoBehaviour
{
	public Sprite bg1;
	public Sprite bg2;
	public Sprite bg3;
	public Sprite bg4;
	public Sprite bg5;
	Sprite[] bg;
	bool down;
	bool up;
	bool stop;
	int current;
	int time;

	void Start ()
	{
		down = true;
		up = false;
		stop = true;
		current = 0;
		time = 0;
		bg = new Sprite[5];
		bg [0] = bg1;
		bg [1] = bg2;
		bg [2] = bg3;
		bg [3] = bg4;
		bg [4] = bg5;
	}

	void Update ()
	{
		time = (int)Time.timeSinceLevelLoad;
		// Wraps current so that bg[current + 1] stays inside indexes 0 to 4.
		if (current == 4) {
			current = -1;
		}
		Change (bg [current + 1]);
		// A fade starts on each whole 10-second mark after load; stop goes back to true once the
		// fade in ends.
		if (time % 10 == 0 && time != 0) {
			stop = false;
		}
	}

	void ChangeDown ()
	{
		if (stop) {
			return;
		}
		Color c = gameObject.GetComponent<SpriteRenderer> ().color;
		// Alpha changes 0.6 a second, so one fade out takes about 1.7 s at any frame rate, and a fade
		// ends well after the whole second that started it.
		c.a -= 0.6f * Time.smoothDeltaTime;
		gameObject.GetComponent<SpriteRenderer> ().color = c;
		
		if (c.a < 0) {
			down = false;
			up = true;
		}
	}

	void ChangeUp (Sprite next)
	{
		gameObject.GetComponent<SpriteRenderer> ().sprite = next;
		Color c = gameObject.GetComponent<SpriteRenderer> ().color;
		c.a += 0.6f * Time.smoothDeltaTime;
		gameObject.GetComponent<SpriteRenderer> ().color = c;
		
		if (c.a > 1) {
			down = true;
			up = false;
			stop = true;
			if (current < 5) {
				current++;
			} else {
				current = 0;
			}
		}
	}

	void Change (Sprite next)
	{
		if (down) {
			ChangeDown ();
		}
		
		if (up) {
			ChangeUp (next);
		}
	}
}
