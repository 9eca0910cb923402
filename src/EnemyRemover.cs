/*
 * Destroys any object tagged Enemy that enters this 2D trigger.
 */
using UnityEngine;

public class EnemyRemover : MonoBehaviour {
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "Enemy")
		{
			Destroy(other.gameObject);
		}
	}
}
