/*
 * エネミー用テーブレデータ
 */
public struct EnemyTableData {
	/// <summary>
	/// The weight that EnemyTable.GetEnemyData adds to a running sum and compares with a random
	/// draw.
	/// </summary>
	public int characterId;
	public int probability;
	public float respawnWait;
}
