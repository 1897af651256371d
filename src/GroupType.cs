/*
 * グループの種類
 */
public enum GroupType {
	None = 0,
	Blue,
	Red,
	Yellow,
	Green,
	/// <summary>
	/// Max is five, the count of the members before it, None included.
	/// </summary>
	Max,
}
