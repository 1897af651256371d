/*
 * エネミー用テーブルのレイアウト
 */ 
public enum EnemyTableLayout {
	TableNo	= 0,
	BossCharacterID	= 1,
	EnemyDataNum = 2,
	/// <summary>
	/// These are the first entry's columns. Each later entry adds three to every index.
	/// </summary>
	CharacterId = 3,
	Probability = 4,
	RespawnWait = 5,
}
