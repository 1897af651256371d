/// <summary>
/// Enemy respawn positions match the boss layout, plus RespawnNum and RespawnMax at 5 and 6.
/// </summary>
public enum RespawnEnemyDataLayout
{
	Type = 1,
	X = 2,
	Y = 3,
	Z = 4,
	RespawnNum = 5,
	RespawnMax = 6,
}
