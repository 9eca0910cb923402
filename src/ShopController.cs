using UnityEngine;

/// <summary>
/// Static shop state shared by the set buttons, ShopImage and ConfirmButton.
/// </summary>
public class ShopController : MonoBehaviour {
	//items tokens
	public static int selectedSet;
	public static int bestScore;
	public static int totalScore;

	/*
	 * 1 - standard set
	 * 2 - nunja set
	 * 3 - assasin set
	 * 4 - ninja set
	 * 5 - faceless set
	 * 
	 * 
	 * 6 - locked favicon set 2
	 * 7 - locked favicon set 3
	 * 8 - locked favicon set 4
	 * 9 - locked favicon set 5
	 * 
	 * after confirmation selectedSet =< 5 not favicon
	 */

	void Awake(){
		// These are loaded in Awake so that the set buttons' Start checks see them.
		bestScore = PlayerPrefs.GetInt("bestScore");
		totalScore = PlayerPrefs.GetInt("totalScore");
		selectedSet = PlayerPrefs.GetInt("selectedSet");
		// GetInt gives 0 for a missing key, so a fresh install starts on set 1.
		if (selectedSet == 0) {
			selectedSet = 1;
		}
	}
}
