/*
 * Drives the player in one of two level modes, chosen by the lv string. In lv1 the player drops
 * from its parent past x = -3 and flips vertically on a tap. In lv2 it flies diagonally, and a tap
 * or Space reverses its vertical direction. Score is whole seconds since the level loaded, shown
 * each physics step until hitting a "tamgiac" object sets the static check_die. FixedUpdate then
 * runs the game-over work once: it saves the best score and shows an interstitial ad. The ad's
 * failed or dismissed callback slides the game-over panel in, and RePlayGame slides it out and
 * reloads the level one second later.
 */
using UnityEngine;
using System.Collections;

public class PlayerControl : MonoBehaviour
{
	/// <summary>
	/// Velocity in units per second for lv2. Only the sign of y is ever flipped, so the player
	/// always moves at 45 degrees, which the -45 and -135 rotations below match.
	/// </summary>
	private Vector3 direction = new Vector3 (5.0f, 5.0f, 0.0f);
	bool start;
	/// <summary>
	/// Static so other scripts can read it. Start clears it because a static field keeps its value
	/// across level loads.
	/// </summary>
	public static bool check_die;
	private int score;
	private UILabel scoreLabel;
	public string lv;
	public GameObject die;
	private int time = 0;
	private int speedRaised = 0;
	private int gameOverDone;
	GameObject title;
	GameObject box;
	GameObject rePlay;
	UILabel lb_score;
	UILabel lb_best;
	SDK.Api.InterstitialAdControl interAdControl;
	// Use this for initialization
	void Start ()
	{
		start = false;
		check_die = false;
		score = 0;
		speedRaised = 0;
		gameOverDone = 0;
		// FindGameObjectWithTag returns null when no object has the tag, so every tag looked up
		// here must exist in the scene or the GetComponent calls throw.
		scoreLabel = GameObject.FindGameObjectWithTag ("score").GetComponent<UILabel> ();
		title = GameObject.FindGameObjectWithTag ("title_gameover");
		box = GameObject.FindGameObjectWithTag ("box_gameover");
		rePlay = GameObject.FindGameObjectWithTag ("replay_gameover");
		lb_score = GameObject.FindGameObjectWithTag ("lb_score").GetComponent<UILabel> ();
		lb_best = GameObject.FindGameObjectWithTag ("lb_best").GetComponent<UILabel> ();

		AudioControl.Play (0);
		// The ad is loaded at start so it is ready at game over. The "game_over" param comes back
		// in the callback args, and HandleAdFailed and HandleAdDismissed check it to decide
		// whether to act.
		interAdControl = new SDK.Api.InterstitialAdControl ();
		interAdControl.setAdListener ();
		interAdControl.AdOpened += new System.EventHandler<SDK.Api.AdListenerEventAgr> (HandleAdOpened);
		interAdControl.AdFailed += new System.EventHandler<SDK.Api.AdListenerEventAgr> (HandleAdFailed);
		interAdControl.AdDismissed += new System.EventHandler<SDK.Api.AdListenerEventAgr> (HandleAdDismissed);
		interAdControl.loadAd ("game_over");
	}

	// Update is called once per frame
	void Update ()
	{
		time = (int)Time.timeSinceLevelLoad;
		// The speedRaised guard makes this fire once per matching second; resetSpeedRaised clears it
		// after 2 s, past the end of that second. Example: at second 15 the speed goes up by 0.5.
		if (time % 15 == 0 && time != 0 && speedRaised == 0) {
			speedRaised++;
			// Speed is raised only while below 15. For example, 14.5 becomes 15, and no raise
			// follows after that.
			if (Move.speed < 15) {
				Move.speed += 0.5f;
				StartCoroutine (resetSpeedRaised ());
			}
		}

		if (lv == "lv1") {
			// Once the player passes x = -3, it is unparented and handed to physics. start keeps
			// taps from doing anything before this point.
			if (transform.position.x < -3) {
				transform.parent = null;
				rigidbody2D.isKinematic = false;
				start = true;
			}
			if (Input.GetMouseButtonDown (0) && start && !check_die) {
				// Mirrors the sprite and tweens it over 0.1 s to the negated y. For example, local
				// y 2 goes to -2.
				transform.localScale = new Vector2 (transform.localScale.x, transform.localScale.y * -1);
				LeanTween.move (gameObject, new Vector2 (transform.localPosition.x, transform.localPosition.y * -1), 0.1f).setEase (LeanTweenType.easeOutCubic);
				AudioControl.Play (2);
			}
		}

		if (lv == "lv2") {
			// After death, lv2 stops both movement and input handling.
			if (check_die) {
				return;
			}
			// Scaling by smoothDeltaTime keeps the distance per second roughly the same at any
			// frame rate.
			transform.position += direction * Time.smoothDeltaTime;
			if (direction.y > 0) {
				transform.localRotation = Quaternion.Euler (0, 0, -45);
			} else {
				transform.localRotation = Quaternion.Euler (0, 0, -135);
			}
			if (Input.GetKeyDown (KeyCode.Space)) {
				direction = new Vector3 (direction.x, direction.y * -1, direction.z);
			}
			if (Input.GetMouseButtonDown (0)) {
				direction = new Vector3 (direction.x, direction.y * -1, direction.z);
			}
		}
	}

	void FixedUpdate ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Menu");
			AudioControl.Stop (0);
		}
		// gameOverDone makes the game-over work run once, so the score is submitted and the ad shown
		// only one time per death.
		if (check_die && gameOverDone == 0) {
			gameOverDone++;
			scoreLabel.text = string.Empty;
			// checkScore saves a new best to "high" before the next line reads it, so the best
			// label already includes this run.
			lb_score.text = checkScore (score) + string.Empty;
			lb_best.text = PlayerPrefs.GetInt ("high") + string.Empty;

			AudioControl.Play (1);
			interAdControl.showAd ("game_over");
		}
		if (!check_die) {
			// Score is whole seconds survived; for example, 12.7 s shows as 12. The score stops
			// updating once dead, which freezes the value used at game over.
			score = (int)Time.timeSinceLevelLoad;
			scoreLabel.text = score + string.Empty;
		}
	}

	void OnCollisionEnter2D (Collision2D c)
	{
		// Hitting a "tamgiac" object spawns the death prefab at the player, hides the sprite, sets
		// the shared Move.speed back to 11 and raises check_die, which FixedUpdate turns into the
		// game-over screen.
		if (c.gameObject.tag == "tamgiac") {
			Instantiate (die, transform.position, Quaternion.identity);
			GetComponent<SpriteRenderer> ().enabled = false;

			Move.speed = 11;
			check_die = true;
			GameObject checkRun = GameObject.Find ("run");
			if (checkRun != null) {
				checkRun.SetActive (false);
			}
		}
		// Reaching a "dor" object reloads the scene for lv1 or lv2. Any other lv value loads
		// nothing here.
		if (c.gameObject.tag == "dor") {

			if (lv == "lv1") {
				Application.LoadLevel ("LV1");
			}
			if (lv == "lv2") {
				Application.LoadLevel ("LV2");
			}
			c.gameObject.transform.position = new Vector2 (44, 8);
		}
	}

	IEnumerator resetSpeedRaised ()
	{
		yield return new WaitForSeconds (2);
		speedRaised = 0;
	}

	public void RePlayGame ()
	{
		AudioControl.Play (3);
		// The panel parts slide out 23 units with staggered times; the 1 s wait in Reload matches
		// the slowest one.
		LeanTween.move (title, new Vector2 (title.transform.position.x + 23, title.transform.position.y), 0.5f).setEase (LeanTweenType.easeInBack);
		LeanTween.move (box, new Vector2 (box.transform.position.x + 23, box.transform.position.y), 0.8f).setEase (LeanTweenType.easeInBack);
		LeanTween.move (rePlay, new Vector2 (rePlay.transform.position.x + 23, rePlay.transform.position.y), 1f).setEase (LeanTweenType.easeInBack);
		StartCoroutine (Reload ());
	}

	public void showLeaderboard ()
	{
		// Uses the static leaderboard client that StartControl.Start creates, so that Start must
		// have run first.
		StartControl.lbControl.showLeaderboard ("YOUR_LEADERBOARD_ID");
	}

	IEnumerator Reload ()
	{
		yield return new WaitForSeconds (1);
		// Loads the scene whose name equals lv, so lv must match a scene name.
		Application.LoadLevel (lv);
	}

	/// <summary>
	/// Returns s unchanged. It submits s and stores it as "high" only when s is strictly greater,
	/// for example 30 over a stored 25; a tie changes nothing. GetInt gives 0 when the key is
	/// missing, so the first positive score is saved.
	/// </summary>
	public int checkScore (int s)
	{
		if (s > PlayerPrefs.GetInt ("high")) {

			StartControl.lbControl.submitScore ("YOUR_LEADERBOARD_ID", s);

			PlayerPrefs.SetInt ("high", s);
		}
		return s;
	}

	#region SDK.Api.InterstitialAdControl members
	
	public void HandleAdOpened (object sender, SDK.Api.AdListenerEventAgr args)
	{
		
	}
	
	/// <summary>
	/// Moving each part 23 units left undoes the slide in RePlayGame, bringing the panel into view
	/// when the ad cannot show. HandleAdDismissed does the same once the ad closes.
	/// </summary>
	public void HandleAdFailed (object sender, SDK.Api.AdListenerEventAgr args)
	{
		if (args.param == "game_over") {
			LeanTween.move (title, new Vector2 (title.transform.position.x - 23, title.transform.position.y), 0.5f).setEase (LeanTweenType.easeOutBack);
			LeanTween.move (box, new Vector2 (box.transform.position.x - 23, box.transform.position.y), 0.8f).setEase (LeanTweenType.easeOutBack);
			LeanTween.move (rePlay, new Vector2 (rePlay.transform.position.x - 23, rePlay.transform.position.y), 1f).setEase (LeanTweenType.easeOutBack);
		}
	}
	
	public void HandleAdDismissed (object sender, SDK.Api.AdListenerEventAgr args)
	{
		if (args.param == "game_over") {
			LeanTween.move (title, new Vector2 (title.transform.position.x - 23, title.transform.position.y), 0.5f).setEase (LeanTweenType.easeOutBack);
			LeanTween.move (box, new Vector2 (box.transform.position.x - 23, box.transform.position.y), 0.8f).setEase (LeanTweenType.easeOutBack);
			LeanTween.move (rePlay, new Vector2 (rePlay.transform.position.x - 23, rePlay.transform.position.y), 1f).setEase (LeanTweenType.easeOutBack);
		}
	}
	#endregion

}
