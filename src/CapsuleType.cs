/// <summary>
/// Capsule kinds. None is zero, and Max is one past SuperBig, giving three.
/// </summary>
public enum CapsuleType {
	None,
	Big,
	SuperBig,
	
	Max,
}
