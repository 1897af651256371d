using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// エネミースポナー
/// </summary>
public class RespawnEnemy : MonoBehaviour
{
	/// <summary>
	/// リスポーン最大数
	/// </summary>
	protected const int		RespawnEnemyMax = 8;
	/// <summary>
	/// リスポーンインターバル
	/// </summary>
	protected const float	RespawnIntervalDefault = 30.0f;
	/// <summary>
	/// 実体リストからの明示的死亡エネミー削除参照チェック
	/// </summary>
	protected const float	ListCheckInterval = 5.0f;
	/// <summary>
	/// リスポーン無限指定時の値
	/// </summary>
	protected const int	RespawnInfinity = -1;

	/// <summary>
	/// リスポーン用内部時間計測
	/// </summary>
	protected float			_timer = 0;
	/// <summary>
	/// グループ種類
	/// </summary>
	protected GroupType		_groupType = GroupType.None;
	/// <summary>
	/// 発生数
	/// </summary>
	protected int			_respawnNum;
	/// <summary>
	/// 発生リスポーン最大数
	/// </summary>
	protected int			_respawnMax;
	/// <summary>
	/// 初回以外のリスポーンインターバル秒数
	/// </summary>
	protected float			_respawnInterval = RespawnIntervalDefault;

	/// <summary>
	/// エネミー実体保持リスト
	/// </summary>
	protected List<CharacterSns>	_listEnemy;



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnEnemy() { }



	/// <summary>
	/// [実行開始]初期化
	/// </summary>
	protected void Awake()
	{
		_listEnemy = new List<CharacterSns>();
	}

	/// <summary>
	/// [実行開始]オブジェクト作成 エネミー敵機体をスタート前に作っておく
	/// </summary>
	protected void Start()
	{
		//エネミーリスポーン開始 (a count of 0 makes none)
		if ( _respawnNum == RespawnInfinity || _respawnNum > 0 ) this.Respawn();
	}

	/// <summary>
	/// [フレーム更新] 
	/// </summary>
	protected void Update()
	{
		if ( Gm.ctrl.GetGameMode() == GameMode.Battle )
		{
			BattleState	state = (BattleState)Gm.ctrl.GetGameModeState();

			if ( state == BattleState.BattleNow )
			{
				//リスポーン内部タイムカウンター
				_timer += Time.deltaTime;

				//一定間隔でListの参照整理 強制参照破棄に対する保険、あくまで保険なのであまり発生させないように
				if ( _timer >= ListCheckInterval )
				{
					// This check runs every frame once _timer passes 5 seconds, and _timer is
					// reset only by Respawn.
					CleanEnemyList();
				}

				//無限(-1)か1以上の場合 (最初はSpawnTableによってリスポーン秒数が設定される)
				if ( _respawnNum == RespawnInfinity || _respawnNum > 0 )
				{
					//一定間隔でリスポーン判定
					if ( _timer >= _respawnInterval )
					{
						//Listの不正参照値を除外
						CleanEnemyList();
						//リスポーン
						Respawn();
					}
				}
				//リスポーン数が0ならさくじょしていい、存在するエネミーリスト保持も0になったら削除
				else if ( _respawnNum == 0 && _listEnemy.Count == 0 )
				{
					// The spawner removes itself only when no respawns remain and every enemy it
					// made is gone.
					Destroy( this.gameObject );
				}
			}
			//ビクトリー時はステージのエネミーを全て削除する
			else if ( state == BattleState.Victory )
			{
				if ( _listEnemy.Count > 0 )
				{
					// i steps back after each removal, so the entry moved into its place is seen too.
					for ( int i = 0; i < _listEnemy.Count; i++ )
					{
						if ( _listEnemy[i] )
						{
							//爆発パーティクルの発生
							Gm.generator.InstantiateParticle( ParticleType.Cannon, _listEnemy[i].transform.position );
							//ゲームオブジェクトの削除
							Destroy( _listEnemy[i].gameObject );
						}
						//リストの削除
						_listEnemy.Remove( _listEnemy[i] );
						i--;
					}
				}
			}
		}
	}



	/// <summary>
	/// 初期設定
	/// </summary>
	/// <param name="groupType">グループタイプ</param>
	public void Setting( GroupType groupType, int respawnNum, int respawnMax )
	{
		_groupType = groupType;
		// -1 means respawn without limit; any other value counts down to zero.
		_respawnNum = respawnNum;
		_respawnMax = respawnMax;

		//誤った高い設定を抑制しておく
		if ( _respawnMax > RespawnEnemyMax ) _respawnMax = RespawnEnemyMax;
	}

	/// <summary>
	/// 実体保持リスト参照切れの掃除
	/// </summary>
	public void CleanEnemyList()
	{
		//Listの不正参照値を削除、列挙最中の削除は行えない
		if ( _listEnemy.Count > 0 )
		{
			for ( int i = 0; i < _listEnemy.Count; i++ )
			{
				// Dead characters count as gone, so they no longer hold a place under _respawnMax.
				if ( !_listEnemy[i] || _listEnemy[i].GetState() == CharacterState.Death )
				{
					_listEnemy.Remove( _listEnemy[i] );
					i--;
				}
			}
		}
	}



	/// <summary>
	/// キャラクターオブジェクト作成
	/// </summary>
	/// <param name="characterId">キャラクター番号</param>
	/// <param name="lv">レベル</param>
	/// <returns>生成結果(true:成功,false:失敗)</returns>
	protected bool CreateCharacterObj( int characterId, int lv )
	{
		//Generatorクラス クラスに敵キャラ発生処理をまかせる
		GameObject obj = Gm.generator.InstantiateCharacterObj(transform.position);

		if ( obj )
		{
			//作ったオブジェに親を教える
			obj.transform.parent = transform;

			//Snsクラスにキャラ処理をまかせる
			CharacterSns tmpCharacter = Gm.sns.CreateCharacter( characterId, obj, _groupType, lv );

			if ( tmpCharacter )
			{
				//エネミー実体参照をリストに追加
				_listEnemy.Add( tmpCharacter );
				//キャラクレーターにAIの追加をまかせる
				Gm.ctrl.SetMemberAI( obj, Gm.sns.GetAIPerformance() );
				//雑魚キャラクター設定
				tmpCharacter.SetAttribute( CharacterAttribute.Zako );

				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// リスポーン
	/// </summary>
	/// <returns>生成結果(true:成功,false:失敗)</returns>
	protected bool Respawn()
	{
		//リスポーンマックスを超えないようにする
		if ( _listEnemy.Count < _respawnMax )
		{
			//Snsにキャラクター番号とキャラクター作成を依頼
			EnemyTableData		enemyData = Gm.sns._enemyTable.GetEnemyData( Gm.sns.GetEnemyTableNo() );

			// Interval comes from the table only after a successful spawn; a zero or negative ID
			// counts as failure.
			if ( enemyData.characterId > 0 && CreateCharacterObj( enemyData.characterId, Gm.sns.GetEnemyLevel() ) )
			{
				//リスポーンインターバル登録
				_respawnInterval = enemyData.respawnWait;
				//リスポーンインターバルの計測初期化
				_timer = 0;

				//リスポーンかずが無限指定以外なら一体リスポーンさせるのでカウント一つ減算
				if ( _respawnNum != RespawnInfinity ) _respawnNum--;
				return true;
			}
		}
		//リスポーンできなかったら、既定のインターバル後に再度確認する。
		_respawnInterval = RespawnIntervalDefault;
		// After a failed attempt, retry after the 30 second default.
		_timer = 0;

		return false;
	}
}
