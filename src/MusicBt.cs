/*
 * A toggle button for background music. It shows the saved state as its label, pauses or plays the
 * music object, and saves the choice, where 0 means on.
 */
using UnityEngine;

public class MusicBt : MonoBehaviour {
	int isMusicOn;
	UnityEngine.UI.Text text;
	
	//================================
	void Start() {
		text=GetComponentInChildren<UnityEngine.UI.Text>();
		isMusicOn=PlayerPrefs.GetInt("isMusicOn");
	}
	
	//================================
	void Update() {
		
		if (isMusicOn==0) {
			text.text="music on";
		} else {
			text.text="music off";
		}
	}

	//================================
	public void BtMusic() {
		// Finds the music object by its name on each press.
		GameObject music=GameObject.Find ("ZapBeat");
		AudioSource musicASource=music.GetComponent<AudioSource> ();
		if (isMusicOn==0) {
			isMusicOn=1;
			musicASource.Pause();
		} else {
			isMusicOn=0;
			musicASource.Play();
		}
		PlayerPrefs.SetInt ("isMusicOn", isMusicOn);
	}
	//--------------------------------
}
