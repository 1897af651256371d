/// <summary>
/// Explicit IDs run from 1 to 12, but 2 is skipped and 0 matches no member.
/// </summary>
public enum SnsStageObjectID
{
	Ground = 1,
	Obstacle = 3,
	ItemBox = 4,
	BackGround = 5,
	MainCamera = 6,
	RespawnPlayer = 7,
	RespawnEnemy = 8,
	RespawnCoin = 9,
	EventObject = 10,
	RespawnBoss = 11,
	Member = 12

}
