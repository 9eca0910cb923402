/*
 * Fires the Animator trigger Hit when Press is called, and plays a random hit clip whenever
 * PlayHitSounds is invoked.
 */
using UnityEngine;

public class TitleAnimation : MonoBehaviour {
	public AudioClip[] hitClips;

	Animator anim;
	//================================
	void Start() {
		anim = GetComponent<Animator> ();
	}

	//================================
	void Update() {
	}

	//================================
	public void Press() {
		anim.SetTrigger ("Hit");
	}
	
	//================================
	void PlayHitSounds() {
		// The int overload excludes its upper bound, so any index in hitClips can be picked.
		int soundIndex = Random.Range (0, hitClips.Length);
		AudioSource.PlayClipAtPoint (hitClips [soundIndex], transform.position);
	}
	//--------------------------------
}
