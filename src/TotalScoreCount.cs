/*
 * Shows Score.totalScore in the attached Text every frame, so the label follows the score screen's
 * count-up of the total.
 */
using UnityEngine;

public class TotalScoreCount : MonoBehaviour {
	UnityEngine.UI.Text text;
	
	//================================
	void Start() {
		text=GetComponent<UnityEngine.UI.Text>();
	}
	
	
	//================================
	void Update() {
		text.text=System.String.Empty+Score.totalScore;
	}
	//--------------------------------
}
