// Stand-in for the Play Games sign-in service (GooglePlayGames): the player signs in with the
// account that the host names, and scores and achievements are kept in memory for this run.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    // The account that sign-in uses.
    public class Account
    {
        public Account(string id, string userName) { this.id = id; this.userName = userName; }
        public readonly string id, userName;
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        public static bool DebugLogEnabled;
        // Set by the host; with none, sign-in fails.
        public static Account Account;
        static PlayGamesPlatform instance = new PlayGamesPlatform();

        Account signedIn;
        readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static void Activate() => Social.Active = instance;

        internal static void Reset()
        {
            instance = new PlayGamesPlatform();
            Account = null;
        }

        public ILocalUser localUser => this;
        public bool authenticated => signedIn != null;
        public string id => signedIn?.id ?? "";
        public string userName => signedIn?.userName ?? "";

        public void Authenticate(Action<bool> callback)
        {
            signedIn = Account;
            callback(authenticated);
        }

        public void SignOut() => signedIn = null;

        // Keeps the best score of each board.
        public void ReportScore(long score, string board, Action<bool> callback)
        {
            // Scores stay in this dictionary for the run and are not sent to the Play Games
            // servers as in the library; a lower score leaves the best in place.
            if (authenticated && (!scores.TryGetValue(board, out long best) || score > best))
                scores[board] = score;
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double percent, Action<bool> callback)
        {
            if (authenticated)
                progress[achievementID] = percent;
            callback(authenticated);
        }

        /// <summary>
        /// Writes the kept scores to the log, where the library opens its leaderboard screen.
        /// </summary>
        public void ShowLeaderboardUI()
        {
            foreach (var s in scores)
                UnityEngine.Debug.Log("Leaderboard " + s.Key + ": " + s.Value);
        }

        public void ShowLeaderboardUI(string board) =>
            UnityEngine.Debug.Log("Leaderboard " + board + ": " + (scores.TryGetValue(board, out long best) ? best.ToString() : "no score"));

        public void ShowAchievementsUI()
        {
            foreach (var a in progress)
                UnityEngine.Debug.Log("Achievement " + a.Key + ": " + a.Value + "%");
        }
    }
}
