/*
 * グローバルな状態
 */
public enum GameMode {
	None = 0,
	Title,			//タイトル
	Tutorial,		//チュートリアル
	Battle,			//戦闘
	/// <summary>
	/// The ground crumbles and is removed only during Result.
	/// </summary>
	Result,			//結果
	TreasureEvent,	//宝探し
}
