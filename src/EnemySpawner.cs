/*
 * Spawns a random enemy at one of four fixed points after a 3-second start delay, then once every
 * GameController.enemySpeed seconds until the game is over.
 */
using UnityEngine;

public class EnemySpawner : MonoBehaviour {
	float spawnDelayTimer;
	float delay;

	public GameObject[] enemy;

	//================================
	void Start() {
		spawnDelayTimer = GameController.enemySpeed;
		delay = 3f;
	}
	//================================
	void Update() {
		if (delay > 0) {
			delay -= 1f * Time.deltaTime;
		} else
		if (spawnDelayTimer > 0) {
			spawnDelayTimer -= 1f * Time.deltaTime;
		} else {
			// The interval is read again on every reset, so GameController's difficulty steps take
			// effect; after game over the timer keeps cycling but nothing spawns.
			spawnDelayTimer = GameController.enemySpeed;
			if (!GameController.isGameOver) {
				SpawnEnemy();
			}
		}
	}
	//================================
	void SpawnEnemy() {
		// The int overload excludes the upper bound, so rand is 0 to 3, one value per spawn point,
		// and enemy needs at least four prefabs.
		int rand = Random.Range (0, 4);

		switch(rand) {
		case 0:
			Instantiate(enemy[0], new Vector3(-4 , -1, 0), transform.rotation);
			break;
		case 1:
			Instantiate(enemy[1], new Vector3(4 , -1, 0), transform.rotation);
			break;
		case 2:
			Instantiate(enemy[2], new Vector3(0 , 3, 0), transform.rotation);
			break;
		case 3:
			Instantiate(enemy[3], new Vector3(0 , -5, 0), transform.rotation);
			break;
		}
	}
	//--------------------------------
}
