// Stand-ins for the ad service (AdsManager) and the game service's leaderboard and achievements
// (MyGamePlayService): they record each call and show nothing.
using System.Collections.Generic;

public static class AdsManager
{
    public static readonly List<string> calls = new List<string>();
    public static void showAds() { calls.Add("ad shown"); }
}

public static class MyGamePlayService
{
    public static readonly List<string> calls = new List<string>();
    public static void reportScore(int score) { calls.Add("score reported: " + score); }
    public static void reportArchivement(int id) { calls.Add("achievement " + id); }
}
