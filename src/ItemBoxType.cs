/// <summary>
/// Item box contents numbered implicitly from None at 0, so Max is 16.
/// </summary>
public enum ItemBoxType
{
	None=0,
	Wing,		//1
	Bomber,		//2
	Mine,		//3
	Ice,		//4
	Cannon,		//5
	Drill,		//6
	Hammer,		//7
	Tornado,	//8
	Bat,		//9
	Glove,		//10
	AttackDrink,//11
	DefenseDrink,//12
	SpeedDrink,	//13
	Fish,		//14
	Capsule,	//15
	Max,			//16
}
