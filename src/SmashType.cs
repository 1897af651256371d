/// <summary>
/// Members run from 0 to 21, and Max is 22, equal to the count before it.
/// </summary>
public enum SmashType
{
	None,
	Wing,
	Bomber,
	Mine,
	Ice,
	Cannon,
	Drill,
	Hammer,
	Tornado,
	Bat,
	Glove,
	Fish,
	Howling,
	Hug,
	Hold,
	Headbutt,
	Transparent,
	Crow,
	Talon,
	FootStep,
	HeadSliding,
	Attack,
	Max
}
