/*
 * AI人格
 */
public enum AIPersonality {
	/// <summary>
	/// Normal is the first member, so it is zero and the default value.
	/// </summary>
	Normal,
	Strong,
	Timid,
	Sly,
}
