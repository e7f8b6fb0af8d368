// Stand-in for the sign-in and leaderboard service: signing in always succeeds, each board keeps
// the best score reported to it, and showing the boards writes their scores to Engine.Log.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    /// <summary>
    /// Unity's ILocalUser also inherits IUserProfile, with members such as userName and id, and has
    /// friends and underage; this stub declares only authenticated and Authenticate.
    /// </summary>
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : ILocalUser
        {
            public bool authenticated { get; set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                Engine.Log.Add("signed in");
                callback(true);
            }
        }

        static LocalUser user = new LocalUser();
        static readonly SortedDictionary<string, long> boards = new SortedDictionary<string, long>();

        internal static void Clear() { user = new LocalUser(); boards.Clear(); }

        public static ILocalUser localUser { get { return user; } }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.authenticated) { callback(false); return; }
            if (!boards.ContainsKey(board) || boards[board] < score) boards[board] = score;
            Engine.Log.Add("score " + score + " " + board);
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            var lines = new List<string>();
            foreach (var b in boards) lines.Add(b.Key + ": " + b.Value);
            Engine.Log.Add("leaderboard " + (lines.Count == 0 ? "(empty)" : string.Join(", ", lines)));
        }
    }
}
