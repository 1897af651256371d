/*
 * AI性能
 */
public enum AIPerformance {
	/// <summary>
	/// Values start at 1, so each member's integer equals its level number.
	/// </summary>
	Level1 = 1,
	Level2 = 2,
	Level3 = 3,
	Level4 = 4,
	Level5 = 5,
}
