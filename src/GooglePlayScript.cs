/*
 * Reports player progress to the platform's social service through Unity's Social API. It posts
 * leaderboard scores, unlocks achievements and opens the leaderboard and achievement screens. Most
 * achievement unlocks compare a persistent counter read from Save_Load against fixed thresholds
 * and report progress 100 for each threshold that has been reached, which marks that achievement
 * complete. Every result callback is empty, so success or failure of a report is not acted on. The
 * two screen methods sign the user in when needed instead of opening a screen.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class GooglePlayScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Reports the start-playing achievement each time this component starts, but only for a
		// user who is already signed in; Start never asks the user to sign in.
		if(Social.localUser.authenticated)
		{
			EventAchievementManager(0);
		}
	}
	
	/// <summary>
	/// Static, so it can be called without an instance; when the user is not signed in the score is
	/// dropped, not kept for a later report.
	/// </summary>
	public static void AddScoreToLeaderBoard(int score)
	{
		if(Social.localUser.authenticated)
		{
			Social.ReportScore(score,"YOUR_LEADERBOARD_ID",(bool success)=>{});
		}
	}

	public void LeaderboardUI()
	{
		// When the user is not signed in this call only starts sign-in, so the leaderboard screen
		// opens on a later call once authentication has succeeded.
		if (Social.localUser.authenticated) 
		{
			Social.ShowLeaderboardUI ();
		} else 
		{
			Social.localUser.Authenticate((bool success)=>{});
		}
	}

	public void AchievementUI()
	{
		// Follows the same rule as LeaderboardUI: a user who is not signed in is signed in first,
		// and the achievements screen opens only on a later call.
		if (Social.localUser.authenticated) 
		{
			Social.ShowAchievementsUI ();
		} else 
		{
			Social.localUser.Authenticate((bool success)=>{});
		}
	}

	public void EventAchievementManager(int achivementID) //this function may be used in buttons
	{
		// Only IDs 0 and 3 report an achievement; 1, 2, 4 and any other value fall into branches
		// that do nothing.
		switch(achivementID)
		{
		case 0://Start Playing achievement
			// Progress 100 means fully unlocked, so one call completes the achievement.
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_START_PLAYING",100,(bool success)=>{	});
			break;
		case 1:
			
			break;
		case 2:
			
			break;
		case 3: //Pause achievement
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_PAUSE",100,(bool success)=>{	});
			break;
		case 4:
			
			break;
		default:
			
			break;
		}
	}

	public static void CoinAchievementManager()
	{
		// Each threshold is tested separately rather than with else-if, so all met thresholds are
		// reported on every call; with 120 coins the 10, 50 and 100 achievements are reported and
		// 500 and 1000 are not.
		if(Save_Load.PersistentCoinsCollected>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_COINS_10", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentCoinsCollected>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_COINS_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentCoinsCollected>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_COINS_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentCoinsCollected>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_COINS_500", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentCoinsCollected>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_COINS_1000", 100, (bool success) => {});
		}

	}

	public static void RadBeakAchievementManager()
	{
		// Uses the same independent-threshold pattern as the coin checks, driven by
		// PersistentRadbeakCollected.
		if(Save_Load.PersistentRadbeakCollected>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_RADBEAK_10", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRadbeakCollected>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_RADBEAK_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRadbeakCollected>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_RADBEAK_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRadbeakCollected>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_RADBEAK_500", 100, (bool succes) => {});
		}
		
		if(Save_Load.PersistentRadbeakCollected>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_RADBEAK_1000", 100, (bool success) => {});
		}
	}

	public static void BeakolaAchievementManager()
	{
		// Uses the same independent-threshold pattern, driven by PersistentBeakolaCollected.
		if(Save_Load.PersistentBeakolaCollected>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEAKOLA_10", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentBeakolaCollected>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEAKOLA_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentBeakolaCollected>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEAKOLA_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentBeakolaCollected>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEAKOLA_500", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentBeakolaCollected>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_BEAKOLA_1000", 100, (bool succes) => {});
		}
	}

	public static void MapAchievementManager()
	{
		// The lowest map threshold is 1, so the first map collected already reports MAPS_1.
		if(Save_Load.PersistentMapsCollected>=1)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_1", 100, (bool succes) => {});
		}
		
		if(Save_Load.PersistentMapsCollected>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_10", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentMapsCollected>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentMapsCollected>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentMapsCollected>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_500", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentMapsCollected>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_MAPS_1000", 100, (bool success) => {});
		}
	}	

	public static void ChiliAchievementManager()
	{
		// Uses the same independent-threshold pattern, driven by PersistentChilisCollected.
		if(Save_Load.PersistentChilisCollected>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CHILIS_10", 100, (bool succes) => {});
		}
		
		if(Save_Load.PersistentChilisCollected>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CHILIS_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentChilisCollected>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CHILIS_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentChilisCollected>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CHILIS_500", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentChilisCollected>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_CHILIS_1000", 100, (bool success) => {});
		}
	}

	public static void PointsAchievementManager()
	{
		// Has only three thresholds; a score of 6000 reports the 1000 and 5000 achievements but
		// not 9001.
		if(Save_Load.PersistentLTDScore>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_POINTS_1000", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentLTDScore>=5000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_POINTS_5000", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentLTDScore>=9001)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_POINTS_9001", 100, (bool success) => {});
		}
	}

	public static void WatchAdAchievementManager()
	{
		// Uses the same independent-threshold pattern, driven by PersistentRewardAdCount.
		if(Save_Load.PersistentRewardAdCount>=10)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ADS_10", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRewardAdCount>=50)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ADS_50", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRewardAdCount>=100)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ADS_100", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRewardAdCount>=500)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ADS_500", 100, (bool success) => {});
		}
		
		if(Save_Load.PersistentRewardAdCount>=1000)
		{
			Social.ReportProgress("YOUR_ACHIEVEMENT_ID_ADS_1000", 100, (bool success) => {});
		}
	}
	
}
