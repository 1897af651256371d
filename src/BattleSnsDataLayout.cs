/*
 * バトルSNS用テーブルのレイアウト
 */
public enum BattleSnsDataLayout {
	/// <summary>
	/// Starts at one, so column zero is outside this layout.
	/// </summary>
	ExNum = 1,
}
