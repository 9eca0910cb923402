/*
 * Settings screen buttons that open store pages, return to the main scene, or reset saved
 * progress.
 */
using UnityEngine;

public class SettingsButtons : MonoBehaviour {

	//================================
	public void BtRateMe() {
		Application.OpenURL ("market://details?id=net.TelmeTor.DuckHunting");
	}

	//================================
	public void BtMoreGames() {
		Application.OpenURL ("market://search?q=pub:TelmeTor");
	}

	//================================
	public void BtResetScore() {
		// Resets every saved score to 0.
		PlayerPrefs.SetInt("currentScore", 0);
		PlayerPrefs.SetInt("bestScore", 0);
		PlayerPrefs.SetInt("totalScore", 0);
		// Clearing selectedSet to 0 makes PlayerController fall back to sprite set 1 on the next
		// level.
		PlayerPrefs.SetInt("selectedSet", 0);

	}

	//================================
	public void BtBack() {
		Application.LoadLevel ("main");
	}
}
