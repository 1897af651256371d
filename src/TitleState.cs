using UnityEngine;


/// <summary>
/// タイトル状態定義
/// </summary>
public enum TitleState
{
	// メニュー表示
	TitleMenu = 0,
	
	// クレジット表示
	Credit = 1,
	
	// ロゴ表示
	Logo = 2,
	
	// オープニング
	Opening = 3,
	
	// エンディング
	Ending = 4,
	
	// ステージ選択
	StageSelect = 5,
	
	// 難易度選択
	DifficultSelect = 6,

	// 店
	Store = 7,
}
