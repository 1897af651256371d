/*
 * チャクターの種類
 */
public enum CharacterAttribute {
	/// <summary>
	/// None is zero, the default value for an unset attribute.
	/// </summary>
	None,
	Player,
	Zako,
	Boss,
}
