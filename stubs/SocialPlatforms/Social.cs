// Stand-in for the platform service behind Unity's Social API (Game Center or Google Play Games):
// a sign-in service, not rebuilt. The local player starts signed out and is signed in by
// Authenticate; while signed in, reported scores and achievement progress are kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }

        void Authenticate(Action<bool> callback);
    }

    public interface IScore
    {
        string leaderboardID { get; }

        long value { get; }
    }

    public interface IAchievement
    {
        string id { get; }

        double percentCompleted { get; }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    public class GameCenterPlatform
    {
    }
}

namespace UnityEngine
{
    public static class Social
    {
        static readonly LocalUser user = new LocalUser();
        static readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
        static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }

            /// <summary>
            /// Signs in at once and always reports success, whereas Unity's Social API asks the
            /// platform service, which answers later and can fail.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        class Score : IScore
        {
            public string leaderboardID { get; set; }

            public long value { get; set; }
        }

        class Achievement : IAchievement
        {
            public string id { get; set; }

            public double percentCompleted { get; set; }
        }

        public static ILocalUser localUser
        {
            get { return user; }
        }

        // Keeps the best score of each leaderboard.
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated && (!bestScores.ContainsKey(board) || score > bestScores[board]))
            {
                bestScores[board] = score;
            }
            callback(user.authenticated);
        }

        public static void ReportProgress(string achievementID, double progressDone, Action<bool> callback)
        {
            if (user.authenticated)
            {
                progress[achievementID] = progressDone;
            }
            callback(user.authenticated);
        }

        /// <summary>
        /// This only logs the kept best scores, whereas Unity opens the platform's leaderboard
        /// screen.
        /// </summary>
        public static void ShowLeaderboardUI()
        {
            Debug.Log("Leaderboards:");
            foreach (KeyValuePair<string, long> score in bestScores)
            {
                Debug.Log("Leaderboard " + score.Key + ": " + score.Value);
            }
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("Achievements:");
            foreach (KeyValuePair<string, double> achievement in progress)
            {
                Debug.Log("Achievement " + achievement.Key + ": " + achievement.Value + "%");
            }
        }

        public static void LoadScores(string leaderboardID, Action<IScore[]> callback)
        {
            callback(bestScores.Where(score => score.Key == leaderboardID).Select(score => new Score { leaderboardID = score.Key, value = score.Value }).ToArray());
        }

        public static void LoadAchievements(Action<IAchievement[]> callback)
        {
            callback(progress.Select(achievement => new Achievement { id = achievement.Key, percentCompleted = achievement.Value }).ToArray());
        }

        // Signs out and forgets what was reported; called by EngineLoop.Reset.
        internal static void Reset()
        {
            user.authenticated = false;
            bestScores.Clear();
            progress.Clear();
        }
    }
}
