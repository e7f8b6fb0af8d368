using UnityEngine;

/// <summary>
/// Posts the XP to the game's leaderboard and shows the board, signing the local user in first.
/// Made on first use, so no scene object is needed.
/// </summary>
public class Leaderboard
{
    private static Leaderboard instance;
    private const string leaderboardId = "XP";

    public int AddToXp;

    public static Leaderboard Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new Leaderboard();
            }
            return instance;
        }
    }

    public void LeaderBoardPost()
    {
        SignIn(() => Social.ReportScore(AddToXp, leaderboardId, success => { }));
    }

    public void OnShowLeaderBoard()
    {
        SignIn(Social.ShowLeaderboardUI);
    }

    private void SignIn(System.Action then)
    {
        if (Social.localUser.authenticated)
        {
            then();
        }
        else
        {
            Social.localUser.Authenticate(success => { if (success) then(); });
        }
    }
}
