/// <summary>
/// Item data positions start at 1, so the default value 0 matches no member.
/// </summary>
public enum ItemDataLayout
{
	X = 1,
	Y = 2,
	Z = 3,
	Respawn =4,	
	Num = 5,
	Type1 = 6,
}
