using UnityEngine;

public class FireHit : MonoBehaviour {
	private float speed;

	// Use this for initialization
	void Start () {
		speed = 10;
	}
	
	// Update is called once per frame
	void Update () {
		// Moves right 10 units per second whatever the frame rate, and y never changes.
		transform.position = new Vector2 (transform.position.x + speed * Time.deltaTime, transform.position.y);
	}
}
