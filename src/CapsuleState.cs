/// <summary>
/// Capsule phases in declared order, with None as zero and the default value.
/// </summary>
public enum CapsuleState {
	None,
	Start,
	Duration,
	End,
}
