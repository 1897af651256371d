/*
 * アイテムの種類
 */ 
public enum DrinkType {
	None,
	AttackDrink,
	DefenseDrink,
	SpeedDrink,
	SpeedPoison,
	StrongDrink,
	/// <summary>
	/// Max is StrongDrink plus one, six, the count of the members before it.
	/// </summary>
	Max = StrongDrink + 1,
}
