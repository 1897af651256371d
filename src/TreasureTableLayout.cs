using UnityEngine;

/// <summary>
/// Column indexes of one treasure table row; each value is the zero-based column position.
/// </summary>
public enum TreasureTableLayout
{
	// 宝箱No
	TreasureNo = 0,
	
	// 宝箱中の数
	TreasureNum = 1,

	// 宝箱内アイテムタイプ
	TreasureItemType = 2,
	
	// 宝箱内アイテム数
	TreasureItemQuantity = 3,

	// 宝箱内のアイテム発生確率
	TreasureItemProbability = 4,
}
