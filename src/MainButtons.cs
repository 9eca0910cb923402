/*
 * Main menu button handlers that load the level1, authors or settings scene by name, or quit the
 * application.
 */
using UnityEngine;

public class MainButtons : MonoBehaviour {
	//================================
	public void BtPlay() {
		Application.LoadLevel ("level1");
	}
	//================================
	public void BtAuthors() {
		Application.LoadLevel ("authors");
	}
	//================================
	public void BtSettings() {
		Application.LoadLevel ("settings");
	}
	//================================
	public void BtExit() {
		Application.Quit ();
	}
	//--------------------------------
}
