/*
 * AIのステート
 */
public enum AIState {
	None,
	Stop,
	Wandering,
	AttackCharacter,
	EscapeDengerArea,
	/// <summary>
	/// Max is one past the last state, equal to the member count.
	/// </summary>
	Max = EscapeDengerArea + 1,
}
