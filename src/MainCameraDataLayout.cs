/// <summary>
/// Camera data positions from 1: position, then rotation angles, then weather type at 7.
/// </summary>
public enum MainCameraDataLayout
{
	X = 1,
	Y = 2,
	Z = 3,
	AngleX	= 4,
	AngleY	= 5,
	AngleZ	= 6,
	WeatherType = 7,
}
