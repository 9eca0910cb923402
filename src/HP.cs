/*
 * When an Enemy-tagged collider enters the trigger, marks the player dead and stores the enemy
 * position, jittered by up to half a unit per axis, for PlayerController's knock-back.
 */
using UnityEngine;

public class HP : MonoBehaviour {
	//================================
	void OnTriggerEnter2D (Collider2D other) {
		if (other.tag=="Enemy") 
		if (!PlayerController.isDead) {
			PlayerController.isDead=true;
			PlayerController.enemyPos=new Vector2(other.transform.position.x+Random.Range (-0.5f, 0.5f), 
			                                     other.transform.position.y + Random.Range (-0.5f, 0.5f));
		}
	}
	//--------------------------------
}
