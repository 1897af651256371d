/// <summary>
/// Obstacle data positions from 1, with the same names and values as ItemDataLayout.
/// </summary>
public enum ObstacleDataLayout
{
	X = 1,
	Y = 2,
	Z = 3,
	Respawn =4,	
	Num = 5,
	Type1 = 6,
}
