/*
 * Returns to the main scene when Escape is pressed, on Android and in the Windows editor or
 * player. On Android, the back button arrives as Escape.
 */
using UnityEngine;

public class ScoreLevelExit : MonoBehaviour {
	//================================
	void Update () {
		if (Application.platform==RuntimePlatform.Android) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel("main");
			}
		}
		if (Application.platform==RuntimePlatform.WindowsEditor || 
		    Application.platform==RuntimePlatform.WindowsPlayer) {
			if (Input.GetKeyDown (KeyCode.Escape)) {
				Application.LoadLevel("main");
			}
		}
	}
	//--------------------------------

}
