/*
 * Moves an enemy along the axis given by enemyType in at most three timed steps and, once dead,
 * sends it off screen. Update counts down a timer refilled from GameController.enemySpeed and
 * calls Move, which only sets targetPosition, while FixedUpdate eases the transform toward that
 * target. Death comes from a matching Hit or from PowerController.isSuperSkillActivated; it swaps
 * the sprite and slows the easing.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {
	public int enemyType;//1->LEFT FROM RIGHT | 2->RIGHT FROM LEFT | 3->DOWN FROM TOP OF SCREEN | 4->TOP FROM BOTTOM OF SCREEN
	public Sprite enemyDead;
	public float stepSize;

	private float stepTimer;
	private int numberOfSteps;
	private Vector3 targetPosition;
	private bool isDead;
	private float enemySmooth;
	private bool setDeadPos;
	private SpriteRenderer spr;

	void Start () {
		spr = GetComponent<SpriteRenderer>();
		stepTimer = GameController.enemySpeed;
		numberOfSteps = 0;
		isDead = false;
		enemySmooth = 0.5f;
		targetPosition = transform.position;
	}

	void Update () {
		if(PowerController.isSuperSkillActivated){
			//Dead
			enemySmooth = 0.12f;
			spr.sprite = enemyDead;
			isDead = true;
		}
		//Game update
		if(!GameController.isGameOver && !isDead && numberOfSteps < 3)
		{
			if(stepTimer > 0)
			{
				stepTimer -= 1*Time.deltaTime;
			}
			else
			{
				stepTimer = GameController.enemySpeed; // Reset Timer
				Move();
			}
		}
		// setDeadPos keeps the off-screen target from being rerolled every frame; integer
		// Random.Range(-2,2) yields -2 to 1.
		if(isDead && !setDeadPos)
		{
			setDeadPos = true;
			spr.sortingOrder = 10;
			if(enemyType == 1)
			{
				targetPosition = new Vector3(-12, Random.Range(-2,2), 0f);
			}
			if(enemyType == 2)
			{
				targetPosition = new Vector3(12, Random.Range(-2,2), 0f);
			}
			if(enemyType == 3)
			{
				targetPosition = new Vector3(Random.Range(-2,2), 12, 0f);
			}
			if(enemyType == 4)
			{
				targetPosition = new Vector3(Random.Range(-2,2), -12, 0f);
			}
		}
	}

	void FixedUpdate()
	{
		// Each call covers a fixed share of the remaining gap: with 0.5, x going from 0 toward 2
		// lands on 1; dead enemies use 0.12, about 4 percent.
		transform.position = new Vector3(
			Mathf.SmoothStep(transform.position.x, targetPosition.x, enemySmooth), 
			Mathf.SmoothStep(transform.position.y, targetPosition.y, enemySmooth), 
		0f);
	}

	void Move()
	{
		numberOfSteps += 1;
		if(enemyType == 1)
		{
			targetPosition = new Vector2(transform.position.x + stepSize,transform.position.y);
		}
		if(enemyType == 2)
		{
			targetPosition = new Vector2(transform.position.x - stepSize,transform.position.y);
		}
		if(enemyType == 3)
		{
			switch(numberOfSteps)
			{
			case 1:
				spr.sortingOrder = 1;
				break;
			case 2:
				spr.sortingOrder = 2;
				break;
			case 3:
				spr.sortingOrder = 3;
				break;
			}
			targetPosition = new Vector2(transform.position.x ,transform.position.y - stepSize);
		}
		if(enemyType == 4)
		{
			switch(numberOfSteps)
			{
			case 1:
				spr.sortingOrder = 8;
				break;
			case 2:
				spr.sortingOrder = 7;
				break;
			case 3:
				spr.sortingOrder = 6;
				break;
			}
			targetPosition = new Vector2(transform.position.x ,transform.position.y + stepSize);
		}
	}

	public void Hit(int hitType)
	{
		// Only a hit whose type equals enemyType kills.
		if(hitType == enemyType)
		{
			//Die
			enemySmooth = 0.12f;
			spr.sprite = enemyDead;
			isDead = true;
		}
	}
}
