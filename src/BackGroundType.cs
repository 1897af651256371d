/*
 * ステージ背景タイプ
 */
public enum BackGroundType
{
	None = 0,
	IceMountainA = 1,
	IceMountainB = 2,
	IceMountainC = 3,
	StoreStand = 4,
	/// <summary>
	/// Max equals the number of members before it, None included.
	/// </summary>
	Max = 5,
}
