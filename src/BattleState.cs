/*
 * Battleのステート
 */
public enum BattleState {
	/// <summary>
	/// BattleStart is zero, the value that any unset BattleState field holds.
	/// </summary>
	BattleStart,
	BattleNow,
	Menu,
	Advice,
	Rest,
	Victory,
	Lose,
	GoNextIsland,
}
