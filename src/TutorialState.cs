using UnityEngine;


/// <summary>
/// チュートリアル状態定義
/// </summary>
public enum TutorialState
{
	// チュートリアルメニュー
	Menu = 0,
	
	// チュートリアル実行
	Try = 1,
	
	// チュートリアル完了
	Clear = 2,
	

}
