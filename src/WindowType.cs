using UnityEngine;

/// <summary>
/// ウィンドウタイプ定義
/// </summary>
public enum WindowType 
{
	// ウィンドウ表示なし
	None = 0,
	
	// 異界へ行きます
	OutIsland = 1,
	
	// アイテム購入（コイン）
	ItemBuyCoin = 2,
	
	// アイテム購入（クリスタル）
	ItemBuyCrystal = 3,
	
	// アイテム使用
	ItemUse = 4,
	
	// ハートがたりません
	NotUseHeart = 5,
}
