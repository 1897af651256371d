/*
 * バトルレストのフェイズ
 */ 
public enum BattleRestPhase {
	/// <summary>
	/// RotateAround is the first member, so it is zero and the default value.
	/// </summary>
	RotateAround,
	ZoomInPenguin,
	EndIdle,
}
