/// <summary>
/// Models numbered explicitly. Values 1–10 name the same characters as InventoryItemType 1–10,
/// 11–14 are sea creatures and a rock, and 15–37 are items, with no Max member.
/// </summary>
public enum ModelType
{
	None=0,
		
	Penguin=1,		
	Seal=2,		
	Turtle=3,		
	Eskimo=4,	
	Pirate=5,		
	Wolf=6,		
	Mammoth=7,		
	Ghost=8,		
	Zombie=9,		
	WhiteBear=10,	
	
	Jellyfish=11,
	HermitCrab=12,
	Squid=13,
	Rock=14,
	
	Wing=15,				
	InBoxWing=16,				
	Bomber=17,				
	Mine=18,				
	Ice=19,					
	Cannon=20,					
	Drill=21,				
	Hammer=22,			
	Tornado=23,				
	Bat=24,				
	Glove=25,	
	SuperWing=26,	
	SuperIce=27,	
	SuperCannon=28,	
	SuperBat=29,
	Fish=30,
	Heart=31,		
	Drink=32,		
	Capsule=33,		
	Magnet=34,
	CoinSack=35,
	Coin=36,
	Treasure=37,	
	
}
