/*
 * Loads island records from "DataSns/IslandTable" and hands out a random island entry for a record
 * number. CreateData allocates 300 records of up to 50 entries each. SetRecord then fills each
 * numbered row's entries, three columns apiece, with island type, enemy table number and battle
 * time, and counts the rows it stores. GetIslandData clamps the requested number into
 * 1.._recordNum and picks one of that record's entries with equal chance.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 島テーブル
 */
public class IslandTable : MonoBehaviour {
	
	//個数
	private const int		RecordMax				= 300;
	private const int		IslandEntryMax			= 50;

	/// <summary>
	/// Counts the rows SetRecord accepts, including repeated numbers. GetIslandData uses this count
	/// as the highest valid record number.
	/// </summary>
	private int						_recordNum;

	private int[]					_islandDataNum;
	private IslandTableData[,]		_islandData;



	// Use this for initialization
	void Awake () {
	}
	
	public void Init( int len ) {
		_recordNum = 0;
		_islandDataNum = new int[ len ];
		_islandData = new IslandTableData[len,IslandEntryMax];
	}
	
	/*
	 * 指定されたNOにCSVのラインに設定されたデータを内部的にセットする
	 * int no			セットするキー
     * string[] line    CSVデータ配列
	 */
	public void SetRecord( int no, string[] line ) {
		
		if( 1 <= no && no <= RecordMax ) {
			
			int array_no = no - 1;
			int n = (int)IslandTableLayout.IslandDataNum;
			int tempInt;
			
			int.TryParse( line[n], out tempInt );
			_islandDataNum[array_no] = tempInt;
			
			for( int i = 0; i < _islandDataNum[array_no]; ++i ) {
				
				n = (int)IslandTableLayout.IslandType + ( i * 3 );
				int.TryParse( line[n], out tempInt );
				_islandData[array_no,i].islandType = (IslandType)tempInt;

				n = (int)IslandTableLayout.EnemyTableNo + ( i * 3 );
				int.TryParse( line[n], out tempInt );
				_islandData[array_no,i].enemyTableNo = tempInt;

				n = (int)IslandTableLayout.BattleTime + ( i * 3 );
				int.TryParse( line[n], out tempInt );
				_islandData[array_no,i].battleTime = tempInt;

			}
			
			_recordNum++;
		}
		
	}
	
	public void CreateData() {
		
		const string tableFileName = "DataSns/IslandTable";
		
		List<string[]> list = Lib.GetTextData(tableFileName);
		if (list != null)
		{
			//バッファを生成
			Init (RecordMax);
			
			foreach (string[] line in list) {
				
				//1カラム目を参照し空白や行頭文字だったら何もしない
				int no = 0;
				if (!int.TryParse (line [0], out no)) {
					continue;
				}
				
				SetRecord (no, line);
			}
		}
	}
	
	public IslandTableData GetIslandData( int no ) {
		IslandTableData islandTableData;
		islandTableData.islandType = IslandType.None;
		islandTableData.enemyTableNo = 0;
		islandTableData.battleTime = 0;
		
		if( _recordNum > 0 ) {
			// Example: with 5 records, 0 or -3 become 1, and 9 becomes 5.
			if( no <= 0 ) {
				no = 1;
			} else if( no > _recordNum ) {
				no = _recordNum;
			}
			
			// The integer Random.Range excludes its upper bound, so the entry index runs from 0 to
			// the entry count minus 1.
			return _islandData[no-1,UnityEngine.Random.Range( 0, _islandDataNum[no-1] )];
		}
		// A default with island type None and zeros, returned when no rows have been stored.
		return islandTableData;
	}
}
