/*
 * Stores a node's neighbour IDs and resolves each one by finding the GameObject whose name is that
 * ID, the naming NodeTable.CreateNodes gives every node; GetRandomNode picks one neighbour index
 * uniformly.
 */
using UnityEngine;

/// <summary>
/// ノードデータクラス
/// </summary>
public class Node : MonoBehaviour
{
	public int[] _graph;
	
	public void Init(int graphNum)
	{
		if(graphNum > 0)
		{
			_graph = new int[graphNum];
		}
	}

	public void SetGraph(int ofs, int num)
	{
		if(ofs >= 0 && ofs < _graph.Length)
		{
			_graph[ofs] = num;
		}
	}

	public Node GetNode(int ofs)
	{
		if(ofs >= 0 && ofs < _graph.Length)
		{
			int num = _graph[ofs];

			GameObject obj = GameObject.Find(num.ToString());
			if(obj)
			{
				return obj.GetComponent<Node>();
			}
		}
		
		return null;
	}

	public Node GetRandomNode()
	{
		int rand = Random.Range(0, _graph.Length);
		return GetNode(rand);
	}
	
	public int GetGraphNum()
	{
		return _graph.Length;
	}
}
