using UnityEngine;

/// <summary>
/// 障害物発生スポナー
/// </summary>
public class RespawnObstacle : MonoBehaviour
{
	/// <summary>
	/// オブストタイプ最大数
	/// </summary>
	protected const int  OBJ_TYPE_MAX = 20;

	/// <summary>
	/// リスポーンタイマー
	/// </summary>
	protected const float RESPAWN_TIMER_MAX = 10.0f;

	/// <summary>
	/// 生成したオブジェクト
	/// </summary>
	protected GameObject	_obj;
	/// <summary>
	/// 発生するオブジェクトの種類の数
	/// </summary>
	protected int			_objTypeNum;
	/// <summary>
	/// タイマー
	/// </summary>
	protected float			_timer;

	/// <summary>
	/// 発生するオブジェクトの種類
	/// 20種類
	/// </summary>
	protected ObstacleType[]	_objType = new ObstacleType[OBJ_TYPE_MAX];



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnObstacle() { }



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
	/// [フレーム更新]障害物が取得されたらリスポーン時間後に次の障害物が現れる
	/// </summary>
	protected void Update()
	{
		//障害物が無いなら
		if ( _obj == null )
		{
			// The timer counts only while the obstacle is missing; unlike item boxes there is no
			// forced refresh.
			_timer += Time.deltaTime;
			//リスポーンタイマーが一定時間超えていたら生成
			if ( _timer > RESPAWN_TIMER_MAX )
			{
				CreateObject();

				//リスポーンタイマー初期化
				_timer = 0.0f;
			}
		}
	}



	/// <summary>
	/// 発生する障害物の初期化
	/// </summary>
	protected void InitObjectType()
	{
		//20種類
		for ( int i = 0; i < OBJ_TYPE_MAX; i++ )
		{
			_objType[i] = ObstacleType.None;
		}
		_objTypeNum = 0;
	}
	/// <summary>
	/// 発生する障害物の追加
	/// </summary>
	/// <param name="type">障害物</param>
	public void AddObjectType( ObstacleType type )
	{
		//20種類以下なら
		if ( _objTypeNum < OBJ_TYPE_MAX )
		{
			_objType[_objTypeNum] = type;
			_objTypeNum++;
		}
	}



	/// <summary>
	/// オブジェクトを生成
	/// </summary>
	protected void CreateObject()
	{
		//オブジェクトが無くて発生タイプが1以上なら
		if ( _obj == null && _objTypeNum > 0 )
		{
			//乱数をもとにランダムで発生サせる
			int		num = Random.Range(0, _objTypeNum);
			ObstacleType		objtype = _objType[num];

			// A None entry rolls nothing, and the next try comes after another 10 seconds.
			if ( objtype != ObstacleType.None )
			{
				//Generatorクラスに障害物生成をまかせる
				_obj = Gm.generator.InstantiateObstacle(objtype, transform.position);

				if ( _obj )
				{
					//親の登録
					_obj.transform.parent = gameObject.transform;
				}
			}
		}
	}

}
