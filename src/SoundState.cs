using UnityEngine;


/// <summary>
/// サウンド設定状態定義
/// </summary>
public enum SoundState
{
	// 全部ON
	AllOn = 0,
	
	// BGMのみちょっと下げる。
	BgmOff = 1,
	
	// 全部OFF
	AllOff = 2,
}
