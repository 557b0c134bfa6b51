// Stands in for the leaderboard service: it prints what is reported and to which id, and answers false, since no player is signed in.
using System;

namespace UnityEngine
{
    public static class Social
    {
        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Engine.Print("Leaderboard: score " + score + " reported to " + board);
            callback(SocialPlatforms.LocalUser.authenticated);
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Engine.Print("Leaderboard: achievement " + achievementID + " progress " + progress + " reported");
            callback(SocialPlatforms.LocalUser.authenticated);
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>Who reports are made for; no player is ever signed in here.</summary>
    public static class LocalUser
    {
        public static bool authenticated { get { return false; } }
    }
}
