using UnityEngine;

/// <summary>
/// 天気状態定義
/// </summary>
public enum WeatherType 
{
	// 表示なし
	None = 0,
	
	// 晴れ
	Sunny = 1,
	
	// 雨
	Rain = 2,
	
	// 雪
	Snow = 3,
	
	// 暴風雪
	Snowstorm = 4,
	
	// 終端
	Max = 5,
}
