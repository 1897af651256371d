using UnityEngine;

/// <summary>
/// コイン発生スポナ
/// </summary>
public class RespawnCoin : MonoBehaviour
{
	/// <summary>
	/// ランダム座標
	/// </summary>
	protected Vector3	_range = new Vector3();



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnCoin() { }



	/// <summary>
	/// [実行開始]初期化
	/// </summary>
	protected void Awake() { }

	/// <summary>
	/// [実行開始]オブジェクト作成
	/// </summary>
	protected void Start() { }

	/// <summary>
	/// [フレーム更新]
	/// </summary>
	protected void Update() { }

	/// <summary>
	/// 初期化処理
	/// </summary>
	/// <param name="range">発生範囲</param>
	public void Init( Vector3 range )
	{
		_range = range;
	}



	/// <summary>
	/// ランダムポジション
	/// </summary>
	/// <returns>位置</returns>
	protected Vector3 GetRandomPosition()
	{
		//コインを出す場所をランダムにしている
		Vector3	r1 = new Vector3(	Random.Range(0,(int)(_range.x*10)) * 0.1f / 2,
									Random.Range(0,(int)(_range.y*10)) * 0.1f / 2,
									Random.Range(0,(int)(_range.z*10)) * 0.1f / 2 );
		Vector3	r2 = new Vector3(	Random.Range(0,(int)(_range.x*10)) * 0.1f / 2,
									Random.Range(0,(int)(_range.y*10)) * 0.1f / 2,
									Random.Range(0,(int)(_range.z*10)) * 0.1f / 2 );
		// Difference of two samples, each in 0 to range/2 in 0.1 steps; e.g. range.x 4 gives 0 to
		// 1.95 each, so an offset from -1.95 to 1.95 centred on the spawner.
		return ( r1 - r2 );
	}

	/// <summary>
	/// コインの位置へ発生
	/// </summary>
	public bool Respawn()
	{
		GameObject obj = Gm.generator.InstantiateCoin(transform.position + GetRandomPosition());

		if (obj)
		{
			//親を設定する
			obj.transform.parent = transform;
		}

		// Always returns false, even when a coin is made.
		return false;
	}
}
