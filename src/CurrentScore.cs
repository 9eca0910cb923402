using UnityEngine;
using UnityEngine.UI;

public class CurrentScore : MonoBehaviour {
	private Text text;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
		// Rewritten every frame from ScoreController.currentScore, so it follows the score without
		// any event.
		text.text = string.Empty + ScoreController.currentScore;
	}
}
