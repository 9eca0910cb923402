/*
 * Shop button for set 4, unlocked at start by a best score of 300 or a total of 3000, with its
 * sprite and label set to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set4 : MonoBehaviour {
	public Sprite unlocked;
	public Sprite locked;
	private Image img;
	private Text text;
	private bool isUnlocked;
	
	// Use this for initialization
	void Start () {
		img = GetComponent<Image>();
		text = GetComponentInChildren<Text>();
		if (ShopController.bestScore >= 300 || ShopController.totalScore >= 3000) {
			img.sprite = unlocked;
			text.text = "set\n4";
			isUnlocked = true;
		} else {
			img.sprite = locked;
			text.text = string.Empty;
			isUnlocked = false;
		}
	}

	public void PressTheButton(){
		if (isUnlocked) {
			ShopController.selectedSet = 4;
		} else {
			// A locked press selects 8, the unlock hint that ConfirmButton will not save.
			ShopController.selectedSet = 8;
		}
	}
}
