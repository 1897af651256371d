/// <summary>
/// Node kinds with implicit values, where Inside at 0 is the default.
/// </summary>
public enum NodeType
{
	Inside,		//0
	Outside,	//1
	Denger,		//2
}
