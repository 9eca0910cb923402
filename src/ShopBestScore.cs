/*
 * Shows the saved best score as text once on start, and PlayerPrefs gives 0 if none is stored.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopBestScore : MonoBehaviour {
	private int bestScore;
	private Text text;

	// Use this for initialization
	void Start () {
		bestScore = PlayerPrefs.GetInt("bestScore");
		text = GetComponent<Text>();
		text.text = string.Empty + bestScore;
	}
}
