/*
 * Result steps numbered implicitly, with TimeOverWait and SharedDialog after EndIdle as 7 and 8.
 */
using UnityEngine;

public enum ResultPhase{
	StartWait,
	DrumUpScore,
	PutStar_1,
	PutStar_2,
	PutStar_3,
	Excellent,
	EndIdle,
	
	TimeOverWait,
	SharedDialog,
}
