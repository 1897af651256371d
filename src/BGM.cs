/// <summary>
/// Background music tracks. None is -1, so Title is zero and Max counts the tracks.
/// </summary>
public enum BGM {
	None = -1,
	Title,
	GameMap,
	Victory,
	Max,
}
