/// <summary>
/// Leaderboard kinds, where only HighScore lies between None at 0 and Max at 2.
/// </summary>
public enum LeaderboardSns
{
	None=0,
	HighScore=1,
	Max=2,
}
