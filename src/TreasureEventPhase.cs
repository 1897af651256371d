using UnityEngine;

/// <summary>
/// Steps of the treasure chest event, in order: wait to start, slide in from left, open, wait to
/// end.
/// </summary>
public enum TreasureEventPhase
{
	None = 0,
	
	// 開始待ち
	StartWait = 1,
	
	// 左から移動
	MoveLeftIn = 2,
	
	// 宝箱オープン
	OpenTreasure = 3,
	
	// 終了待ち
	EndWait = 4,
}
