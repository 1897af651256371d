/*
 * Column positions, counted from one, of the type and X, Y, Z in ground table rows.
 */
using System;

/*
 * テーブルのレイアウト
 */
public enum GroundDataLayout {
    Type = 1,
    X = 2,
    Y = 3,
    Z = 4,
}
