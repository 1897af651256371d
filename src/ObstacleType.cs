/// <summary>
/// Obstacle kinds: four fixed ice block sizes and four moving variants, then Max at 9.
/// </summary>
public enum ObstacleType
{	
	None=0,
	IceBlock1x1=1,
	IceBlock1x2=2,
	IceBlock2x1=3,
	IceBlock2x3=4,
	IceBlockMoveA=5,
	IceBlockMoveB=6,
	IceBlockMoveC=7,
	IceBlockMoveD=8,
	Max=9,
}
