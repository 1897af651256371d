/// <summary>
/// Boss respawn data positions from 1: type first, then X, Y and Z.
/// </summary>
public enum RespawnBossDataLayout
{
	Type = 1,
	X = 2,
	Y = 3,
	Z = 4,
}
