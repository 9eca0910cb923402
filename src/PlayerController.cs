/*
 * Drives the player. It loads a sprite set chosen in PlayerPrefs, shows the pose for the current
 * hit direction and resolves each hit against nearby enemies. FingerController writes doHitNumber,
 * hitTime and hitCompleted. Update counts hitTime down and then resets doHitNumber to 0, and
 * HitEnemy acts once per hit by setting hitCompleted. After HP sets isDead and enemyPos, the dead
 * sprite shows, GameController.isGameOver is raised, and FixedUpdate flings and spins the player.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	public AudioClip[] hitSounds;
	public AudioClip[] missSounds;

	public GameObject hitSplash1;
	public GameObject hitSplash2;
	public GameObject missHit;

	public Sprite left_hit;
	public Sprite right_hit;
	public Sprite up_hit;
	public Sprite down_hit;
	public Sprite playerDead;
	public Sprite idle;
	public Sprite skill;

	Sprite[] sprites;
	Sprite[] pandaSprites;

	public static bool isDead;
	public static float hitTime;
	public static bool hitCompleted;

	SpriteRenderer spr;
	public static Vector2 enemyPos;
	/// <summary>
	/// Codes: 0 idle, 1 left, 2 right, 3 up, 4 down, 5 skill. Update reads it every frame.
	/// </summary>
	public static int doHitNumber;
	Collider2D myColl;
	int spriteNumber;
	//================================
	void Start() {
		doHitNumber = 0;
		myColl = GetComponent<Collider2D>();
		isDead = false;
		spr=GetComponent<SpriteRenderer>();
		// A value of 0 means no set has been saved yet, for example after a score reset, so set 1
		// is chosen and stored.
		int selectedSet=PlayerPrefs.GetInt("selectedSet");
		if (selectedSet==0) {
			selectedSet=1;
			PlayerPrefs.SetInt("selectedSet",selectedSet);
		}
		// Sprites are assigned by load order: 0 dead, 1 down, 2 left, 3 right, 4 up, 5 idle, 6
		// skill. Extra sprites are ignored, and missing ones keep the inspector values.
		Sprite[] sprites = Resources.LoadAll<Sprite>("PandaSprites/panda"+selectedSet);
		spriteNumber=0;
		foreach(Sprite thisSprite in sprites) {
			 if (spriteNumber==0) playerDead=thisSprite;
			 if (spriteNumber==1) down_hit=thisSprite;
			 if (spriteNumber==2) left_hit=thisSprite;
			 if (spriteNumber==3) right_hit=thisSprite;
			 if (spriteNumber==4) up_hit=thisSprite;
			 if (spriteNumber==5) idle=thisSprite;
			 if (spriteNumber==6) skill=thisSprite;
			 spriteNumber++;
		}
	}
	//================================
	void Update() {
		if (!isDead) {
			// Example: a swipe sets hitTime to 0.3, so the pose holds for about 0.3 s before
			// doHitNumber drops to 0 and idle shows.
			if (hitTime>0) {
				hitTime-=1f*Time.deltaTime;
			} else {
				doHitNumber = 0;
			}
			switch(doHitNumber) {
				case 1:
					spr.sprite = left_hit;
					// HitEnemy is called on every frame of the pose, but it acts only on the first
					// because it sets hitCompleted.
					HitEnemy(1);
				break;
				case 2:
					spr.sprite = right_hit;
					HitEnemy(2);
				break;
				case 3:
					spr.sprite = up_hit;
					HitEnemy(3);
				break;
				case 4:
					spr.sprite = down_hit;
					HitEnemy(4);
				break;
				case 5:
					spr.sprite = skill;
				break;
				default:
					spr.sprite = idle;
				break;
			}
		} else {
			spr.sprite = playerDead;
			// Set on every frame while dead, and GameController plays its effects only once.
			GameController.isGameOver = true;
		}
	}
	
	
	//================================
	void FixedUpdate() {
		if (isDead) {
			// A higher sorting order draws the tumbling player in front of sprites with lower
			// orders.
			spr.sortingOrder = 12;
			// The target is -enemyPos, on the far side of the origin from the enemy, and short
			// vectors are stretched to length 14.
			if (enemyPos.magnitude < 14) {
				// Example: magnitude 2 scales both axes by 7, keeping the direction; a zero vector
				// stays zero.
				enemyPos = enemyPos.normalized * 14;
			}
			// With t 0.1, SmoothStep covers 2.8% of the remaining gap per physics step. For
			// example, x goes from 0 toward -14 and lands at -0.392.
			transform.position = new Vector3 (Mathf.SmoothStep(transform.position.x, -enemyPos.x, 0.1f ), Mathf.SmoothStep (transform.position.y , -enemyPos.y , 0.1f) , 0);
			// Turns the player 4 degrees about -z on each physics step.
			transform.Rotate (Vector3.back * 4);
		}
	}
	//--------------------------------
	void HitEnemy(int hitType) {
		// Every Enemy within 1.5 units receives Hit with the direction, but only an enemy whose
		// enemyType matches counts as landed. Example: swiping left (1) with a type-2 enemy in
		// range still calls Hit(1), yet enemyHit stays false and a miss is drawn.
		if (!hitCompleted) {
			float radius=1.5f;
			bool enemyHit=false;
			Collider2D[] myColliders = Physics2D.OverlapCircleAll(transform.position, radius);
			foreach (Collider2D thisColl in myColliders) {
				if (thisColl.tag=="Enemy") {
					EnemyController myEnemy=thisColl.GetComponent<EnemyController>();
					myEnemy.Hit(hitType);
					if (myEnemy.enemyType==hitType) {
						enemyHit=true;
					}
				}
			}
			if (enemyHit) {
				DrawHitSplash(hitType);
				// A landed hit adds 3 power and 1 score once, however many matching enemies were
				// in range.
				PowerController.currentPower+=3;
				ScoreController.currentScore++;
				if (GameController.isSoundOn==0) {
					// The int overload excludes the upper bound, so the index stays inside the
					// array. A landed hit plays both a hit clip and a miss clip.
					int soundIndex=Random.Range(0, hitSounds.Length);
					AudioSource.PlayClipAtPoint(hitSounds[soundIndex], transform.position);
					soundIndex=Random.Range(0, missSounds.Length);
					AudioSource.PlayClipAtPoint(missSounds[soundIndex], transform.position);
				}
			} else {
				DrawMissHit(hitType);
				if (GameController.isSoundOn==0) {
					int soundIndex=Random.Range(0, missSounds.Length);
					AudioSource.PlayClipAtPoint(missSounds[soundIndex], transform.position);
				}
			}
			// Set on a miss as well, so a single swipe never resolves twice.
			hitCompleted = true;
		}
	}
	//--------------------------------
	void DrawHitSplash(int hitType) {
		// Places the splash on the struck side: 1.2 units left or right, or 0.7 above or below. A
		// downward hit uses the second prefab.
		switch(hitType) {
			case 1: 
				Vector2 pos=new Vector2(transform.position.x - 1.2f, transform.position.y + 0.8f);
				Instantiate(hitSplash1, pos, transform.rotation);
			break;
			case 2: 
				pos=new Vector2(transform.position.x + 1.2f, transform.position.y + 0.8f);
				Instantiate(hitSplash1, pos, transform.rotation);
			break;
			case 3: 
				pos=new Vector2(transform.position.x, transform.position.y + 0.7f);
				Instantiate(hitSplash1, pos, transform.rotation);
			break;
			case 4: 
				pos=new Vector2(transform.position.x, transform.position.y - 0.7f);
				Instantiate(hitSplash2, pos, transform.rotation);
			break;
		}
	}
	
	//--------------------------------
	void DrawMissHit(int hitType) {
		// An upward miss draws nothing. A left miss is rotated 180 degrees and a down miss -90
		// degrees.
		switch(hitType) {
			case 1: 
				Vector2 pos=new Vector2(transform.position.x - 1.2f, transform.position.y + 0.68f);
				Instantiate(missHit, pos, Quaternion.Euler(0,0,-180));
			break;
			case 2: 
				pos=new Vector2(transform.position.x + 1.2f, transform.position.y + 0.68f);
				Instantiate(missHit, pos, transform.rotation);
			break;
			case 3: 
			break;
			case 4: 
				pos=new Vector2(transform.position.x, transform.position.y - 0.7f);
				Instantiate(missHit, pos, Quaternion.Euler(0,0,-90));
			break;
		}
	}
}
