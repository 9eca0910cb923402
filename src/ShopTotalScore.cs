/*
 * Shows the saved total score as text once on start, and PlayerPrefs gives 0 if none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopTotalScore : MonoBehaviour {
	private int totalScore;
	private Text text;

	// Use this for initialization
	void Start () {
		totalScore = PlayerPrefs.GetInt("totalScore");
		text = GetComponent<Text>();
		text.text = string.Empty + totalScore;
	}
}
