/*
 * アニメーションの種類
 */ 
public enum AnimationNo {
	/// <summary>
	/// None is 0; Max is one past LevelUp, giving the count.
	/// </summary>
	None,
	IdleHigh,
	IdleMiddle,
	IdleLow,
	WalkHigh,
	WalkMiddle,
	WalkLow,
	DashHigh,
	DashMiddle,
	DashLow,
	Damage,				//被ダメージ
	StandUp,			//起き上がり
	Win,				//勝利
	Drown,				//水没
	Rolling,			//転がり
	Throw,				//投げ
	Punch,				//叩きつけ
	Wing,				//羽根
	HipDrop,			//ヒップドロップ
	Ennui,				//透明
	Panic,				//おたおた
	Skill,				//スキル
	Appeal,				//アピール
	Lose,				//負け
	Glad,				//嬉しい
	VeryGlad,			//凄い嬉しい
	LevelUp,			//レベルアップ
	Max,
}
