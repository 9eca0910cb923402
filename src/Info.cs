using UnityEngine;

public class Info : MonoBehaviour {
	private float delay;

	// Use this for initialization
	void Start () {
		delay = 3;
	}
	
	// Update is called once per frame
	void Update () {
		// Removes this object about 3 seconds after it starts, whatever the frame rate.
		if (delay > 0) {
			delay -= 1 * Time.deltaTime;
		} else {
			Destroy(gameObject);
		}
	}
}
