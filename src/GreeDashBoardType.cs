/// <summary>
/// Dashboard views to open: the top page or the leaderboard. Top is zero.
/// </summary>
public enum GreeDashBoardType {
	Top,
	Leaderboard,
}
