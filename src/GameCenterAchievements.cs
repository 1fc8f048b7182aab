/*
 * Reports scores and achievement completions to the platform's social service through Unity's
 * Social API. The instance methods first check that the local user is signed in. They then open a
 * built-in screen, report a fixed achievement through EventAchievementManager, or both;
 * EventAchievementManager maps a small integer to an achievement ID. The static managers read
 * lifetime counters from Save_Load and report one achievement for each threshold the counter has
 * reached. Every report passes 100.0, the completed percentage, and every callback ignores its
 * success flag, so a failed report is neither retried nor logged.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.GameCenter;

public class GameCenterAchievements : MonoBehaviour
{

    /// <summary>
    /// Reports achievement 0 only if the user is already signed in when this object starts; if
    /// sign-in finishes later, nothing in this class reports it.
    /// </summary>
    void Start()
    {
        if (Social.localUser.authenticated == true)
        {
            EventAchievementManager(0);
        }
    }

    /// <summary>
    /// Static, so other scripts can post a score without an instance; the leaderboard ID is fixed,
    /// and nothing is sent while the user is signed out.
    /// </summary>
    public static void AddScoreToLeaderBoard(int score)
    {
        if (Social.localUser.authenticated == true)
        {
                        Social.ReportScore(score, "LeaderBoard0", (bool success) =>
           {

           });
        }
    }

    /// <summary>
    /// The screen is shown before achievement 1 is reported, and every call reports it again.
    /// </summary>
    public void LeaderboardUI()
    {
        if (Social.localUser.authenticated == true)
        {
            Social.ShowLeaderboardUI();
            EventAchievementManager(1);
        }
    }

    /// <summary>
    /// Same pattern as LeaderboardUI, but reports achievement 4 each time the achievements screen
    /// is opened.
    /// </summary>
    public void AchievementUI()
    {
        if (Social.localUser.authenticated == true)
        {
            Social.ShowAchievementsUI();
            EventAchievementManager(4);
        }
    }

    /// <summary>
    /// Maps 0 to 4 onto fixed achievement IDs and reports each as complete; any other value matches
    /// no case and sends nothing. This method does not check sign-in itself; Start, LeaderboardUI
    /// and AchievementUI check before calling it.
    /// </summary>
    public void EventAchievementManager(int achivementID)
    {
        switch (achivementID)
        {
            case 0:
                Social.ReportProgress("GameCenterAuthentication1", 100.0, (bool success) =>
               {

               });
                break;
            case 1:
                Social.ReportProgress("TestLeaderboard1", 100.0, (bool success) =>
               {

               });
                break;
            case 2:
                Social.ReportProgress("70578353", 100.0, (bool success) =>
                {

                });
                break;
            case 3:
                Social.ReportProgress("70578355", 100.0, (bool success) =>
                {

                });
                break;
            case 4:
                Social.ReportProgress("TestAchievement1", 100.0, (bool success) =>
               {

               });
                break;
        }
    }
		
	/// <summary>
	/// The thresholds are separate ifs, not else-ifs, so every tier reached is reported on each
	/// call: a count of 120 reports the 10, 50 and 100 achievements together. Like the other static
	/// managers, it does not check sign-in.
	/// </summary>
	public static void CoinAchievementManager()
		{		
            if (Save_Load.PersistentCoinsCollected >= 10)
            {			
                Social.ReportProgress("70578356", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentCoinsCollected >= 50)
			{
			Social.ReportProgress("70578357", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentCoinsCollected >= 100)
			{
			Social.ReportProgress("70578538", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentCoinsCollected >= 500)
			{
			Social.ReportProgress("70578539", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentCoinsCollected >= 1000)
			{
			Social.ReportProgress("70578814", 100.0, (bool success) =>
			{
				
			});
			}			
		}
		/// <summary>
		/// Same five-tier pattern (10, 50, 100, 500, 1000) over the Radbeak counter.
		/// </summary>
		public static void RadBeakAchievementManager()
		{		
            if (Save_Load.PersistentRadbeakCollected >= 10)
            {			
                Social.ReportProgress("70578815", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentRadbeakCollected >= 50)
			{
			Social.ReportProgress("70578816", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRadbeakCollected >= 100)
			{
			Social.ReportProgress("70578817", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRadbeakCollected >= 500)
			{
			Social.ReportProgress("70578818", 100.0, (bool succes) =>
			{
				
			});
			}
			if (Save_Load.PersistentRadbeakCollected >= 1000)
			{
			Social.ReportProgress("70578821", 100.0, (bool success) =>
			{
				
			});
			}			
		}
		/// <summary>
		/// Same five-tier pattern over the Beakola counter.
		/// </summary>
		public static void BeakolaAchievementManager()
		{		
            if (Save_Load.PersistentBeakolaCollected >= 10)
            {			
                Social.ReportProgress("70578819", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentBeakolaCollected >= 50)
			{
			Social.ReportProgress("70578820", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentBeakolaCollected >= 100)
			{
			Social.ReportProgress("70579828", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentBeakolaCollected >= 500)
			{
			Social.ReportProgress("70579829", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentBeakolaCollected >= 1000)
			{
			Social.ReportProgress("70579830", 100.0, (bool succes) =>
			{
				
			});
			}			
		}
		/// <summary>
		/// Six tiers here, starting at 1, so the first map collected already earns an achievement.
		/// </summary>
		public static void MapAchievementManager()
		{		
			if (Save_Load.PersistentMapsCollected >= 1)
			{
			Social.ReportProgress("70579888", 100.0, (bool succes) =>
			{
				
			});
			}
            if (Save_Load.PersistentMapsCollected >= 10)
            {			
                Social.ReportProgress("70579889", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentMapsCollected >= 50)
			{
			Social.ReportProgress("70579890", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentMapsCollected >= 100)
			{
			Social.ReportProgress("70579891", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentMapsCollected >= 500)
			{
			Social.ReportProgress("70579892", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentMapsCollected >= 1000)
			{
			Social.ReportProgress("70579893", 100.0, (bool success) =>
			{
				
			});
			}			
		}
		public static void ChiliAchievementManager()
		{		
			if (Save_Load.PersistentChilisCollected >= 10)
			{			
			Social.ReportProgress("70579903", 100.0, (bool succes) =>
			{
			});
			}
            if (Save_Load.PersistentChilisCollected >= 50)
            {			
                Social.ReportProgress("70579904", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentChilisCollected >= 100)
			{
			Social.ReportProgress("70579905", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentChilisCollected >= 500)
			{
			Social.ReportProgress("70579906", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentChilisCollected >= 1000)
			{
			Social.ReportProgress("70579907", 100.0, (bool success) =>
			{
				
			});
			}			
		}
		
		/// <summary>
		/// Compares the float lifetime score, so 6000.0 reports the first two achievements; the top
		/// tier needs at least 9001.0.
		/// </summary>
		public static void PointsAchievementManager()
		{		
			if (Save_Load.PersistentLTDScore >= 1000.0f)
			{
			Social.ReportProgress("Prestiged", 100.0, (bool success) =>
			{
				
			});
			}
            if (Save_Load.PersistentLTDScore >= 5000.0f)
            {			
                Social.ReportProgress("ReallyPrestiged", 100.0, (bool success) =>
               {

               });
            }			
			if (Save_Load.PersistentLTDScore >= 9001.0f)
			{
			Social.ReportProgress("Itsover9000", 100.0, (bool success) =>
			{
				
			});
			}
		}

		/// <summary>
		/// Same five-tier pattern over the count of reward ads watched.
		/// </summary>
		public static void WatchAdAchievementManager()
		{		
			if (Save_Load.PersistentRewardAdCount >= 10)
			{
			Social.ReportProgress("70579908", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRewardAdCount >= 50)
			{
			Social.ReportProgress("70579909", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRewardAdCount >= 100)
			{
			Social.ReportProgress("70579910", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRewardAdCount >= 500)
			{
			Social.ReportProgress("70579911", 100.0, (bool success) =>
			{
				
			});
			}
			if (Save_Load.PersistentRewardAdCount >= 1000)
			{
			Social.ReportProgress("70579912", 100.0, (bool success) =>
			{
				
			});
			}			
		}
		

}
