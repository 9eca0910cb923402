/*
 * Keeps the screen from sleeping and quits on Escape. On Android it first signs out of Google Play
 * Games, and on Windows it just quits.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class NeverSleep : MonoBehaviour {
		
	void Start() {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}


	void Update() {
		// On Android, the back button arrives as KeyCode.Escape.
		if (Application.platform==RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				((PlayGamesPlatform)Social.Active).SignOut();
				Application.Quit ();
			}
		}
		if (Application.platform==RuntimePlatform.WindowsEditor || 
		    Application.platform==RuntimePlatform.WindowsPlayer) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.Quit ();
			}
		}
	}

}
