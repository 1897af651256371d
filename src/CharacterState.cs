/*
 * キャラクターのステート
 */
public enum CharacterState {
	/// <summary>
	/// Alive is zero, so a freshly created field reads as Alive.
	/// </summary>
	Alive,
	FallSea,
	Drown,
	Death,
	Revival,
}
