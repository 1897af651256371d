/*
 * イベントオブジェクト用テーブルのレイアウト
 */
public enum EventObjectDataLayout {
	/// <summary>
	/// Starts at column one, so column zero is not part of this layout.
	/// </summary>
	EventObjectType		= 1,
	X					= 2,
	Y					= 3,
	Z					= 4,
	AngleX				= 5,
	AngleY				= 6,
	AngleZ				= 7,
}
