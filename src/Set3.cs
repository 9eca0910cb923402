/*
 * Shop button for set 3, unlocked at start by a best score of 200 or a total of 2000, with its
 * sprite and label set to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class Set3 : MonoBehaviour {
	public Sprite unlocked;
	public Sprite locked;
	private Image img;
	private Text text;
	private bool isUnlocked;

	// Use this for initialization
	void Start () {
		img = GetComponent<Image>();
		text = GetComponentInChildren<Text>();
		if (ShopController.bestScore >= 200 || ShopController.totalScore >= 2000) {
			img.sprite = unlocked;
			text.text = "set\n3";
			isUnlocked = true;
		} else {
			img.sprite = locked;
			text.text = string.Empty;
			isUnlocked = false;
		}
	}

	public void PressTheButton(){
		if (isUnlocked) {
			ShopController.selectedSet = 3;
		} else {
			// A locked press selects 7, the unlock hint that ConfirmButton will not save.
			ShopController.selectedSet = 7;
		}
	}
}
