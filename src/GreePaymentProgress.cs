/// <summary>
/// Payment progress states. None is zero, followed by processing, success and error outcomes.
/// </summary>
public enum GreePaymentProgress {
	None = 0,
	Processing,
	Successed,
	Error,
}
