/// <summary>
/// Three states numbered 0 to 2, with StartStiff as the default value.
/// </summary>
public enum SmashState
{
	StartStiff,
	Duration,
	EndStiff
}
