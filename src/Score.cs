/*
 * Score screen counter. It loads the last run's score and the saved best and total, then counts
 * score up to currentScore, playing a tick on each step. Passing the best raises bestScore along
 * with it. When counting ends, bestScore is saved every frame and the high-score sign appears if
 * the best was beaten. ScoreController has already added the run to totalScore, so the run is
 * subtracted here and counted back up.
 */
using UnityEngine;

public class Score : MonoBehaviour {

	public AudioClip scoreClip;

	public GameObject highScoreSign;

	public static int currentScore;
	public static int bestScore;
	public static int score;
	public static int totalScore;
	float stepTime;
	bool isHighScore;
	public static int isSoundOn;
	//================================
	void Start() {
		isSoundOn=PlayerPrefs.GetInt("isSoundOn");
		highScoreSign.SetActive (false);

		currentScore = PlayerPrefs.GetInt("currentScore");
		bestScore = PlayerPrefs.GetInt("bestScore");
		// Each step waits 1/currentScore seconds, so the count takes about a second in total. For
		// example, 20 points step every 0.05 s, with at most one step per frame.
		stepTime=1f/currentScore;
		totalScore=PlayerPrefs.GetInt("totalScore");
		score = 0;
		totalScore-=currentScore;
		isHighScore=false;
	}
	
	//================================
	void Update() {
		if (score < currentScore) { 
			if (stepTime>0) {
				stepTime-=1f*Time.deltaTime;
			} else {
				stepTime=1f/currentScore;
				score++;
				if (score > bestScore) {
					isHighScore=true;
					// Raising bestScore by one per step keeps it equal to score once the old best
					// is passed.
					bestScore++;
				}
				totalScore++;
				if (isSoundOn==0) {
					AudioSource.PlayClipAtPoint(scoreClip, transform.position);
				}
			}
		} else {
			PlayerPrefs.SetInt ("bestScore", bestScore);
			if (isHighScore) {
				highScoreSign.SetActive(true);
			}
		}
	}
	//--------------------------------
}
