/*
 * Camera modes with implicit values, from Idle at 0 (the default) to Rest at 7.
 */
using UnityEngine;

public enum MainCameraState{
	Idle,
	AroundPoint, 
	AroundObj,
	TracePlayer,
	TraceFallSea,	
	BattleStart,
	Result,
	Rest,
}
