/*
 * Opening sequence steps, from StartIdle at 0 through two animation groups to EndIdle at 9.
 */
using UnityEngine;

public enum OpeningPhase{
	StartIdle,			//0
	Animation_1_1,		//1
	Animation_1_2,		//2
	Animation_1_3,		//3
	Animation_1_4,		//4
	Animation_1_5,		//5
	Animation_2_1,		//6
	Animation_2_2,		//7
	Animation_2_3,		//8
	EndIdle,			//9
}
