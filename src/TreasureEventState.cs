using UnityEngine;

/// <summary>
/// ナポリ迷宮宝箱状態定義
/// </summary>
public enum TreasureEventState
{
	// TreasureEventOpen(と、そのサブ系)
	Open = 0,
	
	// TreasureEventResult(同上)
	Result = 1,
}
