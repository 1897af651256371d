/// <summary>
/// Four search categories numbered 0 to 3, with Enemy as the default.
/// </summary>
public enum SearchType
{
	Enemy,
	Ally,
	ItemBox,
	Node
}
