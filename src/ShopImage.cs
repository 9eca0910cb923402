/*
 * Each frame, copies ShopController.selectedSet into a preview sprite and caption. Sets 1 to 5
 * show their own sprite with no text, and 6 to 9 show a locked sprite with the score needed to
 * unlock.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopImage : MonoBehaviour {
	/// <summary>
	/// Needs at least nine sprites, indexed by selectedSet minus 1, so set 7 uses spr[6].
	/// </summary>
	public Sprite[] spr;
	private Image img;
	private Text text;

	// Use this for initialization
	void Start () {
		img = GetComponent<Image>();
		text = GetComponentInChildren<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Values outside 1 to 9 match no case, so the previous sprite and text stay.
		switch (ShopController.selectedSet) {
		case 1:
			img.sprite = spr[0];
			text.text = string.Empty;
			break;

		case 2:
			img.sprite = spr[1];
			text.text = string.Empty;
			break;

		case 3:
			img.sprite = spr[2];
			text.text = string.Empty;
			break;

		case 4:
			img.sprite = spr[3];
			text.text = string.Empty;
			break;

		case 5:
			img.sprite = spr[4];
			text.text = string.Empty;
			break;

		case 6:
			img.sprite = spr[5];
			text.text = "best score 100 or\ntotal 1000\nto unlock";
			break;

		case 7:
			img.sprite = spr[6];
			text.text = "best score 200 or\ntotal 2000\nto unlock";
			break;

		case 8:
			img.sprite = spr[7];
			text.text = "best score 300 or\ntotal 3000\nto unlock";
			break;

		case 9:
			img.sprite = spr[8];
			text.text = "best score 400 or\ntotal 4000\nto unlock";
			break;
		}
	}
}
