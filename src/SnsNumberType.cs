/// <summary>
/// Seven members numbered 0 to 6, so Number1 has value 0.
/// </summary>
public enum SnsNumberType
{
	Number1,
	Number2,
	Number3,
	Number4,
	Number5,
	Number6,
	Number7

}
