/*
 * Stops the legacy Animation component and plays the high-score clip at this object's position
 * when EndAnimation is called.
 */
using UnityEngine;

public class HighScore : MonoBehaviour {
	public AudioClip highScoreClip;
	
	//================================
	void Start() {

	}
	
	
	//================================
	public void EndAnimation() {
		animation.Stop();
		AudioSource.PlayClipAtPoint(highScoreClip, transform.position);
	}
	//--------------------------------
}
