/*
 * Shop button for set 5, unlocked at start by a best score of 400 or a total of 4000, with its
 * sprite and label set to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set5 : MonoBehaviour {
	public Sprite unlocked;
	public Sprite locked;
	private Image img;
	private Text text;
	private bool isUnlocked;
	
	// Use this for initialization
	void Start () {
		img = GetComponent<Image>();
		text = GetComponentInChildren<Text>();
		if (ShopController.bestScore >= 400 || ShopController.totalScore >= 4000) {
			img.sprite = unlocked;
			text.text = "set\n5";
			isUnlocked = true;
		} else {
			img.sprite = locked;
			text.text = string.Empty;
			isUnlocked = false;
		}
	}

	public void PressTheButton(){
		if (isUnlocked) {
			ShopController.selectedSet = 5;
		} else {
			// A locked press selects 9, the unlock hint that ConfirmButton will not save.
			ShopController.selectedSet = 9;
		}
	}
}
