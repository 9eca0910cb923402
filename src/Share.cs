/*
 * Opens the Android share sheet with a plain-text message that either promotes the app or quotes
 * Score.currentScore. Both methods build an ACTION_SEND intent through Unity's Java bridge and
 * start it from the current Unity activity. In the editor nothing is sent.
 */
using UnityEngine;

public class Share : MonoBehaviour {
	private bool isProcessing;

	// Use this for initialization
	void Start () {
		isProcessing = false;
	}

	public void ShareApp(){
		isProcessing = true;
		// AndroidJavaClass needs an Android runtime, so an editor run skips the whole intent
		// block.
		if (!Application.isEditor) {
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			// Intent.setAction and setType return the intent itself, which is why the typed Call
			// form is used and its result ignored.
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			
			// The subject and body go in as extras, keyed by Intent's own static constants read at
			// runtime.
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Cool App!");
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "Awesome game! Download and play :)\nhttps://play.google.com/store/apps/details?id=com.example.KaratePanda");
			
			// startActivity needs an Activity, so the intent is launched from
			// UnityPlayer.currentActivity.
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
		}
		isProcessing = false;
	}

	public void ShareScore(){
		isProcessing = true;
		if (!Application.isEditor) {
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			intentObject.Call<AndroidJavaObject>("setType", "text/plain");
			
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "My score!");
			// The score is joined in by string concatenation, so a score of 42 gives "My score is:
			// 42. Can you beat me?".
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), "My score is: "+Score.currentScore+". Can you beat me?\nhttps://play.google.com/store/apps/details?id=com.example.KaratePanda");
			
			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
			currentActivity.Call("startActivity", intentObject);
		}
		isProcessing = false;
	}
}
