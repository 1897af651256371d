/// <summary>
/// Three grades numbered 0 to 2, with None as the default value.
/// </summary>
public enum SmashGrade
{
	None,
	Normal,
	Super
}
