/*
 * コインの種類
 */ 
public enum CoinType {
	/// <summary>
	/// Starting at 1 leaves zero unnamed. Red is 2 and Blue is 3.
	/// </summary>
	Yellow = 1,
	Red,
	Blue,
}
