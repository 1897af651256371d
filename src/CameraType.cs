/// <summary>
/// Camera kinds. None is explicitly zero and Max counts the members before it.
/// </summary>
public enum CameraType {
	None = 0,
	Sub,
	Max,
}
