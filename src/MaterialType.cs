/// <summary>
/// Materials numbered implicitly from None at 0; super variants fill 9–16, field surfaces 21–22,
/// and Max is 23.
/// </summary>
public enum MaterialType
{
	None=0,
	Wing,   //1
	Bomber, //2
	Ice,    //3
	Cannon, //4
	Drill,  //5
	Hammer, //6
	Bat,    //7
	Glove,  //8
	SuperWing, //9
	SuperBomber, //10
	SuperCannon, //11
	SuperDrill,  //12
	SuperHammer, //13
	SuperBat,    //14
	SuperGlove, //15
	SuperMine, //16
	Capsule, //17
	AttackDrink,//18
	DefenseDrink,//19
	SpeedDrink,//20
	FieldEdge,//21
	FieldOutside,//22
	Max,//23
}
