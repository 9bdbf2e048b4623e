using UnityEngine;

/// <summary>
/// One player's row of the Facebook leaderboard.
/// </summary>
public class LeaderboardEntry {
	public string Id;
	public string Name;
	public int Score;
	public int RankLoc;
	public Texture2D Picture;
}
