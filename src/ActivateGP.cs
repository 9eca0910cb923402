/*
 * Activates Google Play Games as the social platform and asks the user to sign in at start; the
 * sign-in result is ignored.
 */
using UnityEngine;

public class ActivateGP : MonoBehaviour {

	//================================
	
	void Start ()
	{
		GooglePlayGames.PlayGamesPlatform.Activate ();
		Social.localUser.Authenticate ((bool success) => {
		});
	}
	
	
	//--------------------------------
	
}
