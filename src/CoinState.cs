/*
 * コインの制御
 */ 
public enum CoinState {
	/// <summary>
	/// Fall is 1, so the zero default matches no member.
	/// </summary>
	Fall = 1,
	Roll,
	Get,
}
