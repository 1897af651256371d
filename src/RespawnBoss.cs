using UnityEngine;

/// <summary>
/// ボススポナー
/// </summary>
public class RespawnBoss : MonoBehaviour
{
	/// <summary>
	/// グループ種類
	/// </summary>
	protected GroupType		_groupType;
	protected int			_treasureNo = 0;

	/// <summary>
	/// ボスのキャラクター
	/// </summary>
	protected CharacterSns	_bossCharacter;



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnBoss() { }



	/// <summary>
	/// [実行開始]初期化
	/// </summary>
	protected void Awake() { }

	/// <summary>
	/// [実行開始]オブジェクト作成 エネミー敵機体をスタート前に作っておく
	/// </summary>
	protected void Start()
	{
		//BossCharacterID取得
		int		characterId = Gm.sns._enemyTable.GetBossCharacterID( Gm.sns.GetEnemyTableNo() );

		// An ID of zero or below means the stage has no boss, and then no character is made.
		if ( characterId > 0 )
		{
			//エネミー敵機体制作
			this.CreateCharacterObj( characterId, Gm.sns.GetEnemyLevel() );
		}
	}

	/// <summary>
	/// [フレーム更新] ボスが死んだら宝箱出して削除
	/// </summary>
	protected void Update()
	{
		if ( Gm.ctrl.GetGameMode() == GameMode.Battle )
		{
			// With no boss made (an ID not positive, or creation failed) there is nothing to wait for.
			if ( _bossCharacter && _bossCharacter.GetState() == CharacterState.Death )
			{
				// The chest is made before Destroy, while this object's position is still
				// available; Destroy takes effect at the end of the frame.
				this.CreateTreasure();
				Destroy( this.gameObject );
			}
		}
	}

	/// <summary>
	/// 初期設定
	/// </summary>
	/// <param name="groupType">グループタイプ</param>
	public void Setting( GroupType groupType, int treasureNo )
	{
		_groupType = groupType;
		_treasureNo = treasureNo;
	}



	/// <summary>
	/// 宝箱の作成
	/// </summary>
	protected void CreateTreasure()
	{
		//宝箱番号がALLNoneでなければボスを倒した際に表示される宝箱となる
		if ( _treasureNo > 0 )
		{
			// The chest is placed under the stage transform, not this spawner, so it survives the
			// spawner being destroyed.
			GameObject	obj = Gm.generator.InstantiateModel( ModelType.Treasure, transform.position,
																transform.rotation.eulerAngles );
			if ( obj )
			{
				obj.transform.parent = Gm.ctrl._stageTransform;
				obj.transform.eulerAngles = new Vector3( 0, 220, 0 );
				//宝箱ステージクラスの登録
				TreasureBox		treasureBox = obj.AddComponent<TreasureBox>();
				if ( treasureBox )
				{
					//ステージの宝箱は初期化
					treasureBox.InitStageTreasure( _treasureNo );
				}
			}
		}
	}

	/// <summary>
	/// キャラクターオブジェクト作成
	/// </summary>
	/// <param name="characterID">キャラクター番号</param>
	/// <param name="lv">レベル</param>
	/// <returns>生成結果(true:成功,false:失敗)</returns>
	protected bool CreateCharacterObj( int characterID, int lv )
	{
		//Generatorクラス クラスに敵キャラ発生処理をまかせる
		GameObject obj = Gm.generator.InstantiateCharacterObj(transform.position);

		if ( obj )
		{
			//作ったオブジェに親を教える
			obj.transform.parent = transform;

			//Snsクラスにキャラ処理をまかせる
			CharacterSns tmpCharacter = Gm.sns.CreateCharacter( characterID, obj, _groupType, lv );

			if ( tmpCharacter )
			{
				_bossCharacter = tmpCharacter;
				//キャラクレーターにAIの追加をまかせる
				Gm.ctrl.SetMemberAI( obj, Gm.sns.GetAIPerformance() );
				//Bossキャラクター設定
				tmpCharacter.SetAttribute( CharacterAttribute.Boss );

				return true;
			}
		}

		return false;
	}
}
