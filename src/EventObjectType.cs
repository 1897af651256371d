/*
 * イベントオブジェクトの種類
 */ 
public enum EventObjectType {
	None,
	Player,
	Treasure_1,
	Treasure_2,
	Treasure_3,
	/// <summary>
	/// Max counts the members before it, five including None.
	/// </summary>
	Max,
}
