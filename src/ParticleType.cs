/*
 * Particle effect kinds numbered implicitly from None at 0, as the trailing comments show.
 * Weather, splashes, item effects and their super variants, creature actions, pickups and three
 * level-up stages lead up to Max at 45.
 */
using UnityEngine;

public enum ParticleType{
	None,//0
	Rain,//1
	Snow,//2
	Snowstorm,//3
	Contact,//4
	WaterSprayCharacter,//5
	WaterSprayObstacle,//6
	Drown,//7
	Decompression,//8
	Fish,//9
	Star,//10
	StarCrash,//11
	Bomber,//12
	Cannon,//13
	Drill,//14
	Hammer,//15
	Bat,//16
	Glove,//17
	Wing,//18
	Ice,//19
	FootStep,//20
	SuperWing,//21
	SuperBomber,//22
	SuperIce,//23
	SuperCannon,//24
	SuperDrill,//25
	SuperHammer,//26
	SuperTornado,//27
	SuperBat,//28
	SuperGlove,//29
	SuperCapsule,//30
	Howling,//31
	Hug,//32
	HugDrain,//33
	HeadbuttStart,//34
	HeadbuttHit,//35
	Crow,//36
	Talon,//37
	Stamina,//38
	Treasure,//39
	Treasure_2,//40
	Coin,//41
	LevelUp_1,		//42
	LevelUp_2,		//43
	LevelUp_3,		//44
	Max,//45
}
