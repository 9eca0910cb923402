/*
 * Score screen buttons. Replay loads level1, shop loads the shop scene, and rate opens the app's
 * store page through a market URL.
 */
using UnityEngine;

public class ScoreButtons : MonoBehaviour {
	//================================
	public void BtReplay() {
		Application.LoadLevel ("level1");
	}
	//================================
	public void BtShop() {
		Application.LoadLevel ("shop");
	}
	//================================
	public void BtRate() {
		Application.OpenURL ("market://details?id=com.TelmeTor.KaratePanda");
	}
	//--------------------------------
}
