/*
 * Holds the current run's score, which PlayerController increments. When the game ends, it adds
 * the score to the saved total and saves it for the score scene.
 */
using UnityEngine;
using GooglePlayGames;

public class ScoreController : MonoBehaviour {

	public static int currentScore; 

	int totalScore;
	bool isScoreCalculated;
	//================================
	void Start () {
		currentScore = 0;
		totalScore=PlayerPrefs.GetInt("totalScore");
		isScoreCalculated=false;
	}
	
	void Update () {
		// isScoreCalculated limits the save to once per run, because isGameOver stays true through
		// the 2-second delay.
		if (GameController.isGameOver && !isScoreCalculated) {
			isScoreCalculated=true;
			totalScore+=currentScore;
			PlayerPrefs.SetInt("currentScore", currentScore);	
			PlayerPrefs.SetInt("totalScore", totalScore);
		}
	}
	//--------------------------------
}
