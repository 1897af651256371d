/// <summary>
/// Node table positions numbered implicitly from 0, as the trailing comments show.
/// </summary>
public enum NodeTableLayout
{
	GroundType,		//0
	NodeID,			//1
	X,				//2
	Y,				//3
	Z,				//4
	GraphNum,		//5
	GraphNodeID,	//6
}
