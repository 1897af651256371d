/*
 * バトルスタートのフェイズ
 */ 
public enum BattleStartPhase {
	/// <summary>
	/// VSCutIn is the zero-valued first member, so an unassigned field holds it.
	/// </summary>
	VSCutIn,
	VSTxtIn,
	VSTxtWait,
	VSCutOut,
	VSEndWait,
	Appeal,
	FightZoomIn,
	FightZoomOut,
}
