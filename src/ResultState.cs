/// <summary>
/// Round outcomes with explicit values, where Clear at 0 is the default.
/// </summary>
public enum ResultState{	
	Clear=0,
	GameOver=1,
	TimeOver=2,	
}
