/*
 * HPの状態
 */ 
public enum HpState {
	/// <summary>
	/// High is zero and is therefore the default HpState value.
	/// </summary>
	High,
	Middle,
	Low,
}
