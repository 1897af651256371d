/// <summary>
/// Numeric character ids. Values run from 1 to 10, then jump to 71 for DaemonBear.
/// </summary>
public enum CharacterId {
	None	= 0,
	Penguin	= 1,
	Seal	= 2,
	Turtle	= 3,
	Eskimo	= 4,
	Pirate	= 5,
	Wolf	= 6,
	Mammoth	= 7,
	Ghost	= 8,
	Zombie	= 9,
	WhiteBear=10,
	DaemonBear=71,
}
