/*
 * Displays Score.score, the count-up value on the score screen, in the attached Text every frame.
 */
using UnityEngine;

public class ScoreCount : MonoBehaviour {
	UnityEngine.UI.Text text;
	
	//================================
	void Start() {
		text=GetComponent<UnityEngine.UI.Text>();
	}
	
	//================================
	void Update() {
		text.text=System.String.Empty+Score.score;
	}
	//--------------------------------
}
