/*
 * Loads enemy spawn tables from "DataSns/EnemyTable" and picks enemies at random by weight.
 * CreateData allocates 300 records of up to 50 entries each. It passes every row with an integer
 * first cell to SetRecord, which stores the boss id, the entry count, and each entry's character
 * id, probability and respawn wait. GetBossCharacterID returns the stored id. GetEnemyData draws a
 * number below SnsDef.ProbabilityMax and adds up entry probabilities until the running sum exceeds
 * the draw.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

/**
 * エネミーテーブル
 */
public class EnemyTable : MonoBehaviour {
	
	//個数
	private const int		RecordMax				= 300;
	/// <summary>
	/// Upper limit on entries per record, used as the second dimension of _enemyData.
	/// </summary>
	private const int		EnemyTypeEntryMax		= 50;


	private int[]					_bossCharacterId;
    private int[]                   _enemyDataNum;
    private EnemyTableData[,]		_enemyData;
	

	// Use this for initialization
	void Awake () {
	}
	
	public void Init( int len ) {
		_bossCharacterId = new int[ len ];
        _enemyDataNum = new int[ len ];
        _enemyData = new EnemyTableData[len,EnemyTypeEntryMax];
	}
	
	/*
	 * 指定されたNOにCSVのラインに設定されたデータを内部的にセットする
	 * int table_no		テーブルNO
     * string[] line    CSVデータ配列
	 */
	public void SetRecord( int table_no, string[] line ) {
		
		if( 1 <= table_no && table_no <= RecordMax ) {
			
			int array_no = table_no - 1;
			int n = (int)EnemyTableLayout.BossCharacterID;
			int tempInt;
            float tempFloat;
			
			int.TryParse(line[n], out tempInt);
            _bossCharacterId[array_no] = tempInt;

			n = (int)EnemyTableLayout.EnemyDataNum;
			int.TryParse(line[n], out tempInt);
			_enemyDataNum[array_no] = tempInt;

            // Each entry spans three columns: entry i reads columns 3+3i, 4+3i and 5+3i. For
            // example, entry 1 uses columns 6, 7 and 8.
            for (int i = 0; i < _enemyDataNum[array_no]; ++i)
            {
                n = (int)EnemyTableLayout.CharacterId + (i * 3);
                int.TryParse(line[n], out tempInt);
                _enemyData[array_no, i].characterId = tempInt;

                n = (int)EnemyTableLayout.Probability + (i * 3);
                int.TryParse(line[n], out tempInt);
                _enemyData[array_no, i].probability = tempInt;

                n = (int)EnemyTableLayout.RespawnWait + (i * 3);
                float.TryParse(line[n], NumberStyles.Float, CultureInfo.InvariantCulture, out tempFloat);
                _enemyData[array_no, i].respawnWait = tempFloat;
            }
		}
		
	}
	
	public void CreateData() {
		
		const string tableFileName = "DataSns/EnemyTable";
		
		List<string[]> list = Lib.GetTextData(tableFileName);
		if (list != null)
		{
			//バッファを生成
			Init (RecordMax);
			
			foreach (string[] line in list) {
				
				//1カラム目を参照し空白や行頭文字だったら何もしない
				int tableNo = 0;
				if (!int.TryParse (line [0], out tableNo)) {
					continue;
				}
				
				SetRecord (tableNo, line);
			}
		}
	}
	
	public int GetBossCharacterID( int table_no ) {
        if (1 <= table_no && table_no <= RecordMax)
        {
			return _bossCharacterId[table_no-1];
		}
		return 0;
	}

    public EnemyTableData GetEnemyData(int table_no)
    {
        EnemyTableData enemyTableData;
        enemyTableData.characterId = 0;
        enemyTableData.probability = 0;
        enemyTableData.respawnWait = 0.0f;

        if (1 <= table_no && table_no <= RecordMax)
        {
            int array_no = table_no - 1;
            // The integer Random.Range excludes its maximum, so rand runs from 0 to
            // ProbabilityMax-1.
            int rand = UnityEngine.Random.Range(0, SnsDef.ProbabilityMax);
            int dataNum = _enemyDataNum[array_no];
            int prob = 0;

            // Example: weights 30 and 50 with a draw of 45. The sum 30 is not above 45, but 80 is,
            // so the second entry is returned.
            for (int k = 0; k < dataNum; ++k)
            {
                prob += _enemyData[array_no, k].probability;
                if (rand < prob)
                {
                    return _enemyData[array_no, k];
                }
            }
        }

        // Returned for out-of-range numbers, or when the summed weights never exceed the draw. In
        // that case characterId is 0.
        return enemyTableData;
    }
}
