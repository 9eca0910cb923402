/*
 * Destroys its own object once its particle system is no longer alive.
 */
using UnityEngine;

public class ParticleController : MonoBehaviour {
	//================================
	void Update() {
		if (!particleSystem.IsAlive()) {
			Destroy(this.gameObject);
		}
	}
	//--------------------------------
}
