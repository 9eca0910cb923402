/*
 * Sends the higher of the current and best score to a Google Play Games leaderboard and, if the
 * report succeeds, opens that leaderboard's UI.
 */
using GooglePlayGames;
using UnityEngine;

public class Leaderboard : MonoBehaviour
{
	int LeaderboardScore;

	//================================
	void Start()
	{
		LeaderboardScore=0;
	}

	//================================
	public void ShowLeaderboard ()
	{
		// When the two scores are equal, the best score is sent, which is the same value.
		if (Score.currentScore>Score.bestScore) {
			LeaderboardScore=Score.currentScore;
		} else {
			LeaderboardScore=Score.bestScore;
		}
		// Nothing is sent or shown unless the user is signed in, which ActivateGP requests at
		// start.
		if (Social.localUser.authenticated) {
			Social.ReportScore (LeaderboardScore, "YOUR_LEADERBOARD_ID", (bool success) => {
				if (success) {
					((PlayGamesPlatform)Social.Active).ShowLeaderboardUI ("YOUR_LEADERBOARD_ID");
				}
				
			});
		}
	}
	//--------------------------------
}
