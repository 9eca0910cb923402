/*
 * Back button handler that reloads the scene named main.
 */
using UnityEngine;

public class AuthorsButtons : MonoBehaviour {
	public void BtBack()
	{
		Application.LoadLevel("main");
	}
}
