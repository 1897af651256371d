using UnityEngine;


/// <summary>
/// ステータス変更用メッセージ定義
/// </summary>
public enum StatusMessageType
{
	// メッセージなし
	None = 0,
	
	// 攻撃力UP
	AttackUp = 1,
	
	// 防御力UP
	DefenseUp = 2,
		
	// スピードUP
	SpeedUp = 3,
	
	// レベルUP
	LevelUp = 4,
	
	// ナポリ迷宮宝箱
	Treasure = 5,
}
