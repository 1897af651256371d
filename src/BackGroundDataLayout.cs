/*
 * Column positions for stage background table rows, counted from column one.
 */
using System;

/*
 * ステージ背景テーブルのデータレイアウト
 */
public enum BackGroundDataLayout {
	Type = 1,
	X = 2,
	Y = 3,
	Z = 4,
	ScaleX = 5,
	ScaleY = 6,
	ScaleZ = 7,
}
