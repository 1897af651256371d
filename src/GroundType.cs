/*
 * フィールドの地形マップ
 */ 
public enum GroundType {
	None,
	Circle,
	Heart,
	Donut,
	Star,
	Clover,
	Infinity,		//0で4分割された感じ
	Diagram,		//℧(ダイアグラム記号)
	Hole,
	CircleMini,
	/// <summary>
	/// Max counts the shapes before it, ten including None.
	/// </summary>
	Max,
}
