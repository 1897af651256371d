/// <summary>
/// Respawn kinds numbered implicitly from None at 0 to Max at 7.
/// </summary>
public enum RespawnType
{
	None=0,
	Obstacle,	//1
	ItemBox,	//2
	Player,  //3
	Enemy,   //4
	Boss,    //5
	Coin,    //6
	Max,     //7
}
