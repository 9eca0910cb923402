/*
 * Destroys its own object when DestroyMissHit is invoked.
 */
using UnityEngine;

public class MissHit : MonoBehaviour {
	
	//================================
	void DestroyMissHit() {
		Destroy (this.gameObject);
	}
	//--------------------------------
}
