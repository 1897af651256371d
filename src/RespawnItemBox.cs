using UnityEngine;


/// <summary>
/// アイテムボックス発生スポナー
/// </summary>
public class RespawnItemBox : MonoBehaviour
{
	/// <summary>
	/// オブジェクトタイプ最大数
	/// </summary>
	protected const int		OBJ_TYPE_MAX = 20;
	/// <summary>
	/// リスポーンタイマー最大値
	/// </summary>
	protected const	float	RESPAWN_TIMER_MAX = 10.0f;
	/// <summary>
	/// 一定時間で環境を変える処理に使う
	/// </summary>
	protected const float	REFRESH_TIMER_MAX = 60.0f;

	/// <summary>
	/// 生成したオブジェクト
	/// </summary>
	protected GameObject	_obj;
	/// <summary>
	/// 発生するオブジェクトの種類の数
	/// </summary>
	protected int			_objTypeNum;
	/// <summary>
	/// リスポーンタイマー
	/// </summary>
	protected float			_respawnTimer;
	/// <summary>
	/// 強制リフレッシュタイマー
	/// </summary>
	protected float			_refreshTimer;

	/// <summary>
	/// 発生するオブジェクトの種類
	/// 20種類
	/// </summary>
	protected ItemBoxType[]	_objType = new ItemBoxType[OBJ_TYPE_MAX];



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnItemBox() { }



	/// <summary>
	/// [実行開始]初期化
	/// </summary>
	protected void Awake()
	{
		//発生オブジェクト初期化
		InitObjectType();
	}

	/// <summary>
	/// [実行開始]最初の発生物を生成
	/// </summary>
	protected void Start()
	{
		//オブジェクトの生成
		CreateObject();
	}

	/// <summary>
	/// [フレーム更新]ボックスが取得されたらリスポーン時間後に次のボックスが現れる
	/// </summary>
	protected void Update()
	{
		//アイテムボックスが無いなら
		if ( _obj == null )
		{
			// The timer only runs while no box exists, and it is reset when one is created.
			_respawnTimer += Time.deltaTime;
			//リスポーンタイマーが一定時間超えていたら生成
			if ( _respawnTimer > RESPAWN_TIMER_MAX )
			{
				CreateObject();

				//リスポーンタイマー初期化
				_respawnTimer = _refreshTimer = 0.0f;
			}
		}
		//発生するアイテムが複数あって、ボックスがある時
		else if ( _objTypeNum > 1 )
		{
			_refreshTimer += Time.deltaTime;
			// With more than one possible type, a box not taken within 60 seconds is removed and a
			// new random one is rolled.
			if ( _refreshTimer > REFRESH_TIMER_MAX )
			{
				//強制消去
				Destroy( _obj );
				//リスポーンタイマー初期化
				_respawnTimer = RESPAWN_TIMER_MAX;
				//リフレッシュタイマー初期化
				_refreshTimer = 0.0f;
			}
		}
	}



	/// <summary>
	/// 発生するアイテムの初期化
	/// </summary>
	protected void InitObjectType()
	{
		//20種類
		for ( int i = 0; i < OBJ_TYPE_MAX; i++ )
		{
			_objType[i] = ItemBoxType.None;
		}
		_objTypeNum = 0;
	}
	/// <summary>
	/// 発生するアイテムの追加
	/// </summary>
	/// <param name="type">アイテム</param>
	public void AddObjectType( ItemBoxType type )
	{
		//20種類以下なら
		if ( _objTypeNum < OBJ_TYPE_MAX )
		{
			// Types past 20 are silently ignored; duplicates are allowed and raise that type's
			// chance.
			_objType[_objTypeNum] = type;
			_objTypeNum++;
		}
	}



	/// <summary>
	/// オブジェクトを生成
	/// </summary>
	protected void CreateObject()
	{
		// With no types added, nothing is created and Update keeps retrying every 10 seconds.
		if ( _obj == null && _objTypeNum > 0 )
		{
			//乱数をもとにランダムで発生サせる
			int		num = Random.Range(0, _objTypeNum);
			//Generatorクラスにアイテムボックス生成をまかせる
			_obj = Gm.generator.InstantiateItemBox( _objType[num], transform.position );

			if ( _obj )
			{
				//親の登録
				_obj.transform.parent = gameObject.transform;

				// The type is applied after parenting, so the model CreateModel makes uses this
				// box's current position.
				ItemBox		itemBox = _obj.GetComponent<ItemBox>();
				if ( itemBox )
				{
					//発生したボックスのアイテムボックスタイプを設定
					itemBox.SetItemBoxType( _objType[num] );
				}
			}
		}
	}

}
