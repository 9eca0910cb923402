/*
 * Shop button for set 2, unlocked at start by a best score of 100 or a total of 1000, with its
 * sprite and label set to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set2 : MonoBehaviour {
	public Sprite unlocked;
	public Sprite locked;
	private Image img;
	private Text text;
	private bool isUnlocked;

	// Use this for initialization
	void Start () {
		img = GetComponent<Image>();
		text = GetComponentInChildren<Text>();
		if (ShopController.bestScore >= 100 || ShopController.totalScore >= 1000) {
			img.sprite = unlocked;
			text.text = "set\n2";
			isUnlocked = true;
		} else {
			img.sprite = locked;
			text.text = string.Empty;
			isUnlocked = false;
		}
	}

	public void PressTheButton(){
		if (isUnlocked) {
			ShopController.selectedSet = 2;
		} else {
			// A locked press selects 6, the unlock hint that ConfirmButton will not save.
			ShopController.selectedSet = 6;
		}
	}
}
