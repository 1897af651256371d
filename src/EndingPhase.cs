/// <summary>
/// Ending sequence phases, named by animation and step, finishing in an idle phase.
/// </summary>
public enum EndingPhase {
	Animation_1_1,
	Animation_1_2,
	Animation_1_3,
	Animation_2_1,
	EndIdle,
}
