/*
 * Shows Score.bestScore in the attached UI Text and refreshes it every frame, so the label follows
 * the score screen as it raises the best score.
 */
using UnityEngine;

public class BestScoreCount : MonoBehaviour {
	UnityEngine.UI.Text text;
	
	//================================
	void Start() {
		text=GetComponent<UnityEngine.UI.Text>();
		text.text=System.String.Empty+Score.bestScore;
	}
	
	//================================
	void Update() {
		text.text=System.String.Empty+Score.bestScore;
	}
	//--------------------------------
}
