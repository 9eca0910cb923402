/*
 * Keeps one background music player across scene loads and plays or stops it from the saved
 * setting, where 1 means off.
 */
using UnityEngine;

public class BgMusic : MonoBehaviour {
	int isMusicOn;
	AudioSource music;

	void Awake() {
		DontDestroyOnLoad (transform.gameObject);
		// DontDestroyOnLoad has already run, so a copy that arrives with a reloaded scene finds
		// the surviving one and destroys itself.
		if (FindObjectsOfType(GetType()).Length > 1) {
			Destroy(gameObject);
		}

		music=GetComponent<AudioSource>();
	}

	void Start() {
		isMusicOn=PlayerPrefs.GetInt ("isMusicOn");
		
		if (isMusicOn==1) {
			music.Stop();
		} else {
			music.Play();
		}
	}
}
