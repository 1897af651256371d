/// <summary>
/// Player respawn data positions from 1, matching RespawnBossDataLayout value for value.
/// </summary>
public enum RespawnPlayerDataLayout
{
	Type = 1,
	X = 2,
	Y = 3,
	Z = 4,
}
