/*
 * Menu button script whose tap action depends on the type string: "start" loads LV1, "rate" opens
 * the store page, and "voice" toggles sound. Each instance's Start recreates the static
 * leaderboard and analytics clients and signs in. The SDK is started only once per app run,
 * guarded by the static countPlay. Update moves obj to the right with wrap-around and sends Escape
 * to the SDK's exit.
 */
using UnityEngine;
using SDK.Api;

public class StartControl : MonoBehaviour
{

	public GameObject title;
	public GameObject obj;
	public string type;
	public Sprite on;
	public Sprite off;
	private bool soundOn;
	static SDKControl sdkControl;
	public static bool mute = false;
	/// <summary>
	/// Static, so it keeps its value across scene loads, and returning to the menu does not start
	/// the SDK again.
	/// </summary>
	static int countPlay = 0;
	/**tracker Google analytic*/
	public static GAControl gaControl;

	/// <summary>
	/// Shared with PlayerControl, which uses it to submit scores and show the leaderboard.
	/// </summary>
	public static LBControl lbControl;

	void Start ()
	{
		lbControl = new SDK.Api.LBControl ();
		lbControl.LBOnActivityResult += new System.EventHandler<SDK.Api.LBListenerEventAgr> (HandleLBActivityResult);
		lbControl.signin ();

		gaControl = new GAControl ();

		if (countPlay == 0) {
			sdkControl = new SDKControl ();
			sdkControl.SDKFinishedListener += new System.EventHandler<System.EventArgs> (HandleSDKFinished);
			sdkControl.SDKFinishedExcuteListener += new System.EventHandler<System.EventArgs> (HandleSDKFinishedExcute);
			sdkControl.SDKErrorListener += new System.EventHandler<System.EventArgs> (HandleSDKError);
			sdkControl.startSDK ();
			countPlay++;
		}

		// Sound is unpaused on every menu load, which resets any earlier voice toggle.
		mute = false;
		AudioListener.pause = false;

		// Instantiate appends "(Clone)" to the prefab's name, which is the name this lookup
		// matches, so only one Audio object is created.
		if (GameObject.Find ("Audio(Clone)") == null) {
			Instantiate (Resources.Load ("Audio"));
		}

		// The voice button starts in the on state to match the unpause above.
		if (type == "voice") {
			GetComponent<SpriteRenderer> ().sprite = on;
			soundOn = true;
		}
		
		LeanTween.move (title, new Vector2 (title.transform.position.x, title.transform.position.y - 5), 1).setEase (LeanTweenType.easeOutBounce);
	
	}

	void Update ()
	{
		obj.transform.Translate (Vector3.right * Time.smoothDeltaTime * 2);
		if (Input.GetKeyDown (KeyCode.Escape)) {
			// sdkControl is set only by the first Start of a run, and the static field keeps it
			// for later menu loads.
			sdkControl.exitApp ();
		}

		// obj moves right 2 units a second and jumps back to (-10, -2) once past x = 10.
		if (obj.transform.position.x > 10) {
			obj.transform.position = new Vector2 (-10, -2);
		}
	}

	void OnMouseDown ()
	{
		if (type == "start") {
			Application.LoadLevel ("LV1");
			AudioControl.Play (3);
		}

		if (type == "rate") {
			Debug.Log ("rate");
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.flip.board");
		}

		if (type == "voice") {
			Debug.Log ("voice");
			// soundOn mirrors the icon, and a tap swaps sound, flag and sprite together.
			if (soundOn) {
				/*tat am thanh */
				mute = true;
				AudioListener.pause = true;
				soundOn = false;
				GetComponent<SpriteRenderer> ().sprite = off;
			} else {
				AudioListener.pause = false;
				mute = false;
				soundOn = true;
				GetComponent<SpriteRenderer> ().sprite = on;
			}
		}
	}

	#region SDK.Api.SDKControl members
	public void HandleSDKFinished (object sender, System.EventArgs args)
	{
		// Analytics records the app view only after the SDK reports that it has finished starting.
		gaControl.trackAppView ();
		
	}
	
	public void HandleSDKFinishedExcute (object sender, System.EventArgs args)
	{
	}
	
	public void HandleSDKError (object sender, System.EventArgs args)
	{
	}
	#endregion

	#region SDK.Api.LBControl
	public void HandleLBActivityResult (object sender, SDK.Api.LBListenerEventAgr args)
	{
		
		lbControl.onActivityResult (args.requestCode, args.requestResult);
		
	}
	#endregion
}
