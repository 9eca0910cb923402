/*
 * Destroys the splash object about 0.15 seconds after it starts by counting down each frame.
 */
using UnityEngine;

public class HitSplash : MonoBehaviour {

	private float lifeTime;
	//================================
	void Start() {
		lifeTime = 0.15f;
	}
	//================================
	void Update() {
		if (lifeTime>0) {
			lifeTime-=1f*Time.deltaTime;
		} else {
			Destroy(this.gameObject);
		}
	}
	//--------------------------------
}
