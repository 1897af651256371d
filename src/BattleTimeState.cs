/*
 * バトルのタイムステート
 */
public enum BattleTimeState {
	/// <summary>
	/// None is zero, so an unset field reads as None.
	/// </summary>
	None,
	TimeLess,
	Buzzer,
}
