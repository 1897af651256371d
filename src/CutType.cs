/*
 * カットインの表示
 */
public enum CutType {
	None = 0,
	Coin,
	DropEnemy,
	HighScore,
	/// <summary>
	/// Max equals the count of the members before it, which is four.
	/// </summary>
	Max,
}
