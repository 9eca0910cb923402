/*
 * Stores the shop's chosen set in PlayerPrefs and then loads the score scene.
 */
using UnityEngine;

public class ConfirmButton : MonoBehaviour {
	private int selectedSet;

	public void Confirm(){
		// Values above 5 are locked previews, so the choice already stored stays as it is.
		if (ShopController.selectedSet > 5) {
			selectedSet = PlayerPrefs.GetInt("selectedSet");
			PlayerPrefs.SetInt("selectedSet", selectedSet);
		} else {
			PlayerPrefs.SetInt("selectedSet", ShopController.selectedSet);
		}
		Application.LoadLevel("score");
	}

}
