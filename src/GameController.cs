/*
 * Holds the shared game-over flag, spawn interval and sound setting for a level. Once isGameOver
 * is set, it plays the game-over effects once, waits 2 seconds and loads the score scene. Elapsed
 * time lowers enemySpeed, the spawn interval, in steps.
 */
using UnityEngine;

public class GameController : MonoBehaviour {

	public AudioClip gameOverSound;

	public static bool isGameOver;
	public static float enemySpeed;
	float gameOverTimer;
	bool gameOverEffect;
	float gameTimer;
	public static int isSoundOn;
	//================================
	void Awake() {
		isSoundOn = PlayerPrefs.GetInt ("isSoundOn");
		enemySpeed = 0.35f;
		isGameOver = false;
		gameOverTimer = 2;
		gameTimer = 0;
	}
	//================================
	void Update() {
		if (isGameOver) {
			if (!gameOverEffect) {
				gameOverEffect=true;
				// An isSoundOn of 0 means sound is on.
				if (isSoundOn==0) {
					AudioSource.PlayClipAtPoint(gameOverSound, transform.position);
				}
				ShakeCamera.shake=1f;
			}
			if (gameOverTimer > 0) {
				gameOverTimer -= 1f * Time.deltaTime;
			} else {
				Application.LoadLevel ("score");
			}
		}
		gameTimer+=1f*Time.deltaTime;
		// The checks run in order, so the last threshold passed wins. For example, at 45 s
		// enemySpeed ends at 0.30.
		if ((int)gameTimer>10) {
			enemySpeed=0.34f;
		}
		if ((int)gameTimer>20) {
			enemySpeed=0.32f;
		}
		if ((int)gameTimer>40) {
			enemySpeed=0.30f;
		}
		if ((int)gameTimer>55) {
			enemySpeed=0.28f;
		}
		if ((int)gameTimer>120) {
			enemySpeed=0.25f;
		}
	}
	//--------------------------------
}
