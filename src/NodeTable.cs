/*
 * Loads the node layout CSV for the current edition into parallel per-record arrays, then builds
 * Node objects under a ground. CreateData must run before CreateNodes, which instantiates a node
 * for each record of the matching ground type, names it with its node ID and copies its neighbour
 * IDs.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// ノードテーブルクラス
/// </summary>
public class NodeTable : MonoBehaviour
{
	private const int TableNoMax = 200;
	/// <summary>
	/// Width of the second dimension of _graphNodeID, so at most this many neighbours fit in one
	/// record.
	/// </summary>
	private const int GraphNumMax = 20;

	private GroundType[] _groundType;
	private int[] _nodeID;
	private Vector3[] _position;
	private int[] _graphNum;
	private int[,] _graphNodeID;
	private int _recordNum;

	void Awake()
	{

	}
	
	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(int len)
	{
		_groundType		= new GroundType[len];
		_nodeID			= new int[len];
		_position		= new Vector3[len];
		_graphNum		= new int[len];
		_graphNodeID	= new int[len,GraphNumMax];
	}

	/// <summary>
	/// レコードの設定
	/// </summary>
	public void SetTableRecord(int record_ofs, string[] line)
	{
		int x = (int)NodeTableLayout.GroundType;
		int num;
		// A field that fails to parse leaves num at 0, so a bad cell becomes ground type 0 instead
		// of an error.
		int.TryParse(line[x], out num);
		_groundType[record_ofs] = (GroundType)num;
		x = (int)NodeTableLayout.NodeID; int.TryParse(line[x], out num);	_nodeID[record_ofs] = num;
		_position[record_ofs] = Vector3.zero;
		// Coordinates are parsed with the invariant culture so that a dot decimal point works
		// whatever the device locale.
		x = (int)NodeTableLayout.X; float fnum; float.TryParse(line[x], NumberStyles.Float, CultureInfo.InvariantCulture, out fnum);	_position[record_ofs].x = fnum;
		x = (int)NodeTableLayout.Y; float.TryParse(line[x], NumberStyles.Float, CultureInfo.InvariantCulture, out fnum);	_position[record_ofs].y = fnum;
		x = (int)NodeTableLayout.Z; float.TryParse(line[x], NumberStyles.Float, CultureInfo.InvariantCulture, out fnum);	_position[record_ofs].z = fnum;
		x = (int)NodeTableLayout.GraphNum;
		int.TryParse(line[x], out num);
		_graphNum[record_ofs] = num;
		for(int i = 0; i < _graphNum[record_ofs]; i++)
		{
			x = (int)NodeTableLayout.GraphNodeID + i;
			int.TryParse(line[x], out num);
			_graphNodeID[record_ofs,i] = num;
		}
		_recordNum++;
	}

	/// <summary>
	/// データ作成
	/// </summary>
	public void CreateData()
	{
		string path_name;
		switch(Gm.ctrl.GetEdition())
		{
		case Edition.Suv:	path_name = "DataSuv/NodeTable";
		break;

		case Edition.Sns:	path_name = "DataSns/NodeTable";
		break;

		default:
		return;
		}

		List<string[]> lines = Lib.GetTextData(path_name);
		if(lines != null)
		{
			Init(TableNoMax);
			
			int index = 0;
			foreach(string[] data in lines)
			{
				int result;
				// Rows whose first field is not an integer, such as a header or a trailing empty
				// line, are skipped and do not use up an index.
				if(!int.TryParse(data[0], out result))
					continue;
					
				SetTableRecord(index, data);
				index++;
			}
		}
	}

	/// <summary>
	/// ノードの作成
	/// </summary>
	public void CreateNodes(GroundType groundType, GameObject groundObj)
	{
		if(groundObj)
		{
			if(groundType != GroundType.None)
			{
				for(int i = 0; i < _recordNum; i++)
				{
					if(groundType == _groundType[i])
					{
						// Stored positions are offsets from the ground, so the same table places
						// nodes correctly wherever the ground sits.
						Vector3 nodePosition = groundObj.transform.position + _position[i];
						GameObject nodeObj = Gm.generator.InstantiateNode(nodePosition);
						if(nodeObj)
						{
							// Naming the object with its node ID is what lets Node.GetNode find it
							// with GameObject.Find.
							nodeObj.name = _nodeID[i].ToString();
							nodeObj.transform.parent = groundObj.transform;
						
							Node node = nodeObj.GetComponent<Node>();
							if(node)
							{
								node.Init(_graphNum[i]);
								for(int j = 0; j < _graphNum[i]; j++)
								{
									node.SetGraph(j, _graphNodeID[i,j]);
								}
							}
						}
					}
				}
			}
		}
	}
}
