/*
 * Inventory item kinds in numbered blocks: characters 1–10, powerups 11–24, super smash items
 * 25–34, then recovery, enhance and a coin sack. Max is 42, one above the highest value.
 */
using UnityEngine;

public enum InventoryItemType
{
	None=0,
	CharacterPenguin=1,		
	CharacterSeal=2,		
	CharacterTurtle=3,		
	CharacterEskimo=4,		
	CharacterPirate=5,		
	CharacterWolf=6,		
	CharacterMammoth=7,		
	CharacterGhost=8,		
	CharacterZombie=9,		
	CharacterWhiteBear=10,
	PowerupBomber=11,		
	PowerupBat=12,		
	PowerupHammer=13,		
	PowerupIce=14,		
	PowerupDrill=15,		
	PowerupMine=16,		
	PowerupCannon=17,		
	PowerupGlove=18,		
	PowerupWing=19,		
	PowerupTornado=20,		
	PowerupAttack=21,		
	PowerupDefense=22,		
	PowerupCoinRed=23,		
	PowerupCoinBlue=24,
	SmashSuperBomber=25,	
	SmashSuperBat=26,	
	SmashSuperHammer=27,	
	SmashSuperIce=28,	
	SmashSuperDrill=29,	
	SmashSuperMine=30,	
	SmashSuperCannon=31,	
	SmashSuperGlove=32,	
	SmashSuperWing=33,	
	SmashSuperTornado=34,
	RecoveryHeart=35,		
	RecoveryFish=36,		
	EnhanceStrongDrink=37,	
	EnhanceSuperCapsule=38,	
	EnhanceMagnet=39,
	CoinSack=40,
	/// <summary>
	/// This value is 41, outside the 1–10 character block, so a range test for characters would not
	/// include it.
	/// </summary>
	CharacterDaemonBear=41,	
	Max=42,		
}
