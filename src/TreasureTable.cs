/*
 * Loads treasure records from "DataSns/TreasureTable" and answers lookups of each treasure's item
 * entries. CreateData sizes the buffers to the number of rows returned. It stores each row whose
 * first cell is an integer at the next free offset, so records sit in file order regardless of
 * their number. Each record holds a treasure number, an item count, and up to 20 entries of item
 * type, quantity and probability, read three columns apiece. The getters treat a 1-based treasure
 * number as a position in that order and take a 1-based item id, returning None or 0 when either
 * is out of range.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreasureTable : MonoBehaviour {

	private const int		TreasureItemMax		= 20;


	private int				_recordNum;
	/// <summary>
	/// Holds each row's own number, but the getters index by file position, not by this value.
	/// </summary>
	private int[]			_treasureNo;
	private int[]			_treasureItemNum;
	private InventoryItemType[,]	_treasureItemType;
	private int[,]			_treasureItemQuantity;
	private int[,]			_treasureItemProbability;

	// Use this for initialization
	void Awake () {
	}
	
	/*
	 * テーブル用のメモリを設定。レコードのメモリを確保する
	 */
	public void Init( int len ) {
		
		_recordNum = 0;
		
		//バッファを用意する
		_treasureNo = new int[len];
		_treasureItemNum = new int[len];
		_treasureItemType = new InventoryItemType[len,TreasureItemMax];
		_treasureItemQuantity = new int[len,TreasureItemMax];
		_treasureItemProbability = new int[len,TreasureItemMax];
		
	}

	/// <summary>
	/// record_ofs is a zero-based position. CreateData passes _recordNum, so rows fill offsets 0,
	/// 1, 2 in file order.
	/// </summary>
	public void SetRecord( int record_ofs, string[] line ) {

		int n = (int)TreasureTableLayout.TreasureNo;
		int tempInt;

		//TableNoを変換し、エレメントにセット
		int.TryParse( line[n], out tempInt );
		_treasureNo[record_ofs] = tempInt;

		n = (int)TreasureTableLayout.TreasureNum;
		int.TryParse( line[n], out tempInt );
		_treasureItemNum[record_ofs] = tempInt;

		// Entry i reads its type, quantity and probability from the layout columns plus 3i. At
		// most 20 entries fit in a record.
		for( int i = 0; i < _treasureItemNum[record_ofs]; ++i ) {
			n = (int)TreasureTableLayout.TreasureItemType + ( i * 3 );
			int.TryParse( line[n], out tempInt );
			_treasureItemType[record_ofs,i] = (InventoryItemType)tempInt;

			n = (int)TreasureTableLayout.TreasureItemQuantity + ( i * 3 );
			int.TryParse( line[n], out tempInt );
			_treasureItemQuantity[record_ofs,i] = tempInt;

			n = (int)TreasureTableLayout.TreasureItemProbability + ( i * 3 );
			int.TryParse( line[n], out tempInt );
			_treasureItemProbability[record_ofs,i] = tempInt;

		}

		_recordNum++;
	}

	public void CreateData() {

		const string tableFileName = "DataSns/TreasureTable";

		List<string[]> list = Lib.GetTextData( tableFileName );
		if( list != null ) {

			//バッファを生成
			Init( list.Count );

			foreach( string[] line in list ) {

				//1カラム目を参照し空白や行頭文字だったら何もしない
				int		treasureNo;
				if( int.TryParse( line[0], out treasureNo ) == true ) {

					// The current count serves as the offset, and SetRecord then increments it for
					// the next accepted row.
					SetRecord( _recordNum, line );

				}
			}
		}

	}

	public int GetRecordNum() {
		return _recordNum;
	}

	public int GetTreasureNum( int treasure_no ) {
		// Example: with 3 records, treasure_no 3 reads offset 2, while 0 or 4 return 0.
		if( treasure_no > 0 && treasure_no <= _recordNum ) {
			int record_ofs = treasure_no - 1;
			return _treasureItemNum[record_ofs];
		}
		return 0;
	}

	public InventoryItemType GetTreasureItemType( int treasure_no, int treasure_id ) {
		if( treasure_no > 0 && treasure_no <= _recordNum ) {
			int record_ofs = treasure_no - 1;
			int treasureItemNum = GetTreasureNum( treasure_no );
			// treasure_id is also 1-based and is bounded by this record's item count, so id 1
			// reads column index 0.
			if( treasure_id > 0 && treasure_id <= treasureItemNum ) {
				return _treasureItemType[record_ofs,treasure_id-1];
			}
		}
		return InventoryItemType.None;
	}

	public int GetTreasureItemQuantity( int treasure_no, int treasure_id ) {
		if( treasure_no > 0 && treasure_no <= _recordNum ) {
			int record_ofs = treasure_no - 1;
			int treasureItemNum = GetTreasureNum( treasure_no );
			if( treasure_id > 0 && treasure_id <= treasureItemNum ) {
				return _treasureItemQuantity[record_ofs,treasure_id-1];
			}
		}
		return 0;
	}

	public int GetTreasureItemProbability( int treasure_no, int treasure_id ) {
		if( treasure_no > 0 && treasure_no <= _recordNum ) {
			int record_ofs = treasure_no - 1;
			int treasureItemNum = GetTreasureNum( treasure_no );
			if( treasure_id > 0 && treasure_id <= treasureItemNum ) {
				return _treasureItemProbability[record_ofs,treasure_id-1];
			}
		}
		return 0;
	}
}
