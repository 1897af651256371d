/*
 * Loads character stats from the text resource "DataSns/CharacterData" into a fixed array of
 * CharacterData and serves them by table number. CreateData fetches the rows through
 * Lib.GetTextData and allocates 200 slots with Init. It then passes each row whose first cell
 * parses as an integer to SetCharacterTableRecord, which fills slot table_no-1 from the columns
 * named by CharacterTableLayout. GetCharacterData returns the stored struct for numbers 1 to 200
 * and a default struct otherwise. The array is null until Init runs, so CreateData must come
 * before any lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

/**
 * キャラクターテーブル
 */
public class CharacterTable : MonoBehaviour {

    //個数
    private const int		RecordMax				= 200;

	//キャラクターのデータ
	CharacterData[]			_characterData;
	
	// Use this for initialization
	void Awake () {
	}

	/// <summary>
	/// Replaces any previous array. Every slot starts as a default struct with zero numbers, false,
	/// and enum value zero.
	/// </summary>
	public void Init( int len ) {
		_characterData = new CharacterData[ len ];
	}

	/*
	 * CSVの１レコードをデータテーブルに内部的にSetする
	 * int table_no		テーブルNO
     * string[] line    CSVデータ配列
	 */
	public void SetCharacterTableRecord( int table_no, string[] line ) {

		// Rows numbered outside 1 to 200 are dropped without any error.
		if( 1 <= table_no && table_no <= RecordMax ) {
		
			int array_no = table_no - 1;
			int n = (int) CharacterTableLayout.CharacterType;
			int tempInt;
			float tempFloat;
		
			// TryParse leaves 0 when it fails, so an empty or non-numeric cell stores zero. Each
			// row needs at least 16 cells, because indexes up to 15 are read without a length
			// check.
			int.TryParse(line[n], out tempInt);
			_characterData[array_no].characterType = (CharacterType)tempInt;
		
			n = (int) CharacterTableLayout.TextureNo;
			int.TryParse(line[n], out tempInt);
			_characterData[array_no].textureNo = tempInt;
		
			n = (int) CharacterTableLayout.Attack;
			// InvariantCulture makes "." the decimal separator on every device locale, so "1.5"
			// reads as 1.5. A cell that fails to parse stores 0.
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].attack = tempFloat;
		
			n = (int) CharacterTableLayout.Defense;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].defense = tempFloat;
		
			n = (int) CharacterTableLayout.SmashAttack;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].smashAttack = tempFloat;
		
			n = (int) CharacterTableLayout.SmashDefense;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].smashDefense = tempFloat;
		
			n = (int) CharacterTableLayout.HpMax;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].HpMax = tempFloat;
		
			n = (int) CharacterTableLayout.Speed;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].speed = tempFloat;
		
			n = (int) CharacterTableLayout.Mass;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].mass = tempFloat;
		
			n = (int) CharacterTableLayout.Size;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].size = tempFloat;
		
			n = (int) CharacterTableLayout.Friction;
			float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
			_characterData[array_no].friction = tempFloat;

			n = (int)CharacterTableLayout.Exp;
			int.TryParse(line[n], out tempInt);
			_characterData[array_no].exp = tempInt;

			n = (int)CharacterTableLayout.Coin;
			int.TryParse(line[n], out tempInt);
			_characterData[array_no].coin = tempInt;

			n = (int)CharacterTableLayout.EnableItemSmash;
			int.TryParse(line[n], out tempInt);
			// Any nonzero integer, such as 2 or -1, enables item pickup. Zero or an unparsable
			// cell disables it.
			if( tempInt != 0 ) {
				_characterData[array_no].enableGetItem = true;
			} else {
				_characterData[array_no].enableGetItem = false;
			}

			n = (int)CharacterTableLayout.SkillSmashLevel;
			int.TryParse(line[n], out tempInt);
			// The cast does not check the value, so a number with no SmashGrade member is stored
			// as is.
			_characterData[array_no].skillSmashGrade = (SmashGrade)tempInt;
		}

	}

	public void CreateData() {

		const string tableFileName = "DataSns/CharacterData";

		List<string[]> list = Lib.GetTextData( tableFileName );
		// When the loader returns null, Init is skipped and the previous array, or null, is kept.
		if( list != null ) {

			//バッファを生成
			Init( RecordMax );
			
			foreach( string[] line in list ) {

				//1カラム目を参照し空白や行頭文字だったら何もしない
				int		tableNo;
				// Rows whose first cell is not an integer are skipped. A repeated number
				// overwrites the earlier row's slot.
				if( int.TryParse( line[0], out tableNo ) == true ) {

					SetCharacterTableRecord( tableNo, line );

				}
			}
		}
	}

	public CharacterData GetCharacterData( int table_no ) {
		int array_no = table_no - 1;
		// Table number 1 reads index 0. Numbers 0 and 201 get a default struct with all fields
		// zero.
		if( table_no > 0 && table_no <= RecordMax ) {
			return _characterData[array_no];
		}
		return new CharacterData();
	}

}
