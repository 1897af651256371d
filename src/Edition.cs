/*
 * エディション
 */
public enum Edition {
	/// <summary>
	/// None is zero, the value of an unset Edition field.
	/// </summary>
	None,
	Suv,
	Sns,
}
