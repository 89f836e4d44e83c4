using UnityEngine;

/// <summary>
/// Reports achievements and the total stars through the engine's Social API, where the game
/// services plug in.
/// </summary>
public class PlayServiceUtilScript : MonoBehaviour {
	
	public static void submitAchievement(string achievementId){
		Social.ReportProgress(achievementId, 100.0, (bool success) => {});
	}
	
	public static void submitLeaderboardScore(int totalStars){
		Social.ReportScore(totalStars, "leaderboard_total_stars", (bool success) => {});
	}
}
