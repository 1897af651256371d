/*
 * コイン用テーブルのレイアウト
 */
public enum CoinDataLayout {
	/// <summary>
	/// Columns start at one, so column zero is not in this layout.
	/// </summary>
	X = 1,
	Y = 2,
	Z = 3,
	RangeX = 4,
	RangeY = 5,
	RangeZ = 6,
}
