/*
 * An ice projectile that flies until it touches ground, an obstacle or an effective character, or
 * until 0.6 seconds pass, and then bursts. Bomb makes the body kinematic and sets _isBomb. After
 * that, OnTriggerStay freezes effective characters inside the trigger, and FixedUpdate counts
 * _bombCount down so FinishSmash runs on the next physics step. Freezing spawns an ice cube, or a
 * sphere for the Super grade, on the target and hands it to the character along with a melt time
 * from GetFreezeTime.
 */
using UnityEngine;

/// <summary>
/// Iceのスマッシュクラス
/// </summary>
public class SmashIce : Smash
{
	// ステートごとの時間.
	protected const float DurationTime = 0.6f;

	/// <summary>
	/// Switches from flight to burst: collision handling stops and trigger freezing starts once
	/// this is set.
	/// </summary>
	private bool _isBomb;	// 爆発フラグ.
	/// <summary>
	/// Bomb sets this to 1, so the first FixedUpdate after the burst decrements it to 0 and ends
	/// the smash. That leaves one physics step for trigger contacts.
	/// </summary>
	private int _bombCount; // 爆発完了待ちカウント.

	public GameObject _prefabIceCube;	// 氷生成 Object
	public GameObject _prefabIceSphere;


	//============================================================================
	// MonoBehaviour組み込み関数.
	//============================================================================
	/// <summary>
	/// 初期化.
	/// </summary>
	void Awake ()
	{
	}
	
	/// <summary>
	/// Use this for initialization
	/// </summary>
	void Start ()
	{
	}

	/// <summary>
	/// 更新.
	/// </summary>
	void FixedUpdate ()
	{
		if ( !_isBomb ) {
			// 地面 or 物体に接触前.
			// タイマー更新.
			_timer += Time.deltaTime;
			// タイマーの時間を過ぎたら、ボム.
			if ( _timer > _timerMax ) Bomb();
		}else {
			// 地面 or 物体に接触後.
			if ( --_bombCount == 0 ) {
				// 次のFixedUpdate後、 ボムパーティクル実行完了待ち.
 				FinishSmash();
			}
		}
	}

	/// <summary>
	/// 衝突した時.
	/// </summary>
	void OnCollisionEnter (Collision collision)
	{
		string tag = collision.gameObject.tag;

		if ( !_isBomb ) {
			// A character bursts the ice only when IsEffectiveSmash accepts it; obstacles and
			// ground always do.
			if ( "Character" == tag ) {
				if ( IsEffectiveSmash(collision.gameObject) ) {
					// キャラなら、
					Bomb();
				}
			}else if ( "Obstacle" == tag || "Ground" == tag ) {
				// 障害物or床なら、
				Bomb();
			}
		}
	}

	/// <summary>
	/// トリガーに衝突し続けている時.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		if ( _isBomb ) {
			string tag = other.gameObject.tag;
			if ( "Character" == tag && IsEffectiveSmash(other.gameObject) ) {
				// キャラに衝突したら、
				FreezeToTarget(other.gameObject);
			}
		}
	}


	//============================================================================
	// private関数.
	//============================================================================
	/// <summary>
	/// 爆発処理.
	/// </summary>
	private void Bomb ()
	{
		// The guard keeps a second collision, or the timer, from re-running the burst and
		// resetting _bombCount.
		if ( !_isBomb ) {
			// 爆発パーティクル生成.
			CreateSmashParticle(transform.position);

			// SE再生.
			Gm.sound.PlaySE(SE.Freeze, transform.position);

			// 物理エンジン無効になるので、 衝突中のターゲットにも反応しなくなるので、
			// 次のFixedUpdate後、 ボムパーティクル実行完了待ち.
			rigidbody.isKinematic = true;
			
			// 爆発フラグON.
			_isBomb = true;
			_bombCount = 1;
		}
	}

	/// <summary>
	/// パーティクル生成.
	/// </summary>
	protected override void CreateSmashParticle (Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Ice, position);

		// Super grade adds a second particle on top of the normal one.
		if ( _smashGrade == SmashGrade.Super ) {
			Gm.generator.InstantiateParticle(ParticleType.SuperIce, position);
		}
	}

	/// <summary>
	/// 氷が溶けるまでの時間取得.
	/// </summary>
	private float GetFreezeTime(GameObject target)
	{
		float time = GetSmashStiffTime();

		CharacterSns chara = target.GetComponent<CharacterSns>();
		if ( chara ) {
			// The correction depends on this smash's owner and the target's smash defense. For
			// example, a base stiff time of 2 with a rate of 0.5 gives 2 + 0.5*3 = 3.5 seconds.
			float rate = ((CharacterSns)_character).GetSmashCorrect(SmashType.Ice, chara.GetSmashDefense());
			time += rate*3.0f; // 氷時間を補正.
		}
		
		return time;
	}

	/// <summary>
	/// 相手を氷付け.
	/// </summary>
	private void FreezeToTarget(GameObject target)
	{
		if ( target ) {
			Character character = target.GetComponent<Character>();
			if ( character ) {
				GameObject prefabIce;
				if ( _smashGrade == SmashGrade.Super ) {
					prefabIce = _prefabIceSphere;
				}else {
					prefabIce = _prefabIceCube;
				}
				// 相手に氷生成.
				GameObject ice = (GameObject)Instantiate(prefabIce, target.transform.position, Quaternion.identity);
				if ( ice ) {
					character.SetIce(ice, GetFreezeTime(target)); // 氷を渡しておき、動けなくし、解凍完了まで放置しておく
					character.SetLastContactCharacter(_character, GetSmashType());
					AddSmashDamage(target);
				}
			}
		}
	}

	//============================================================================
	// publicメンバ関数.
	//============================================================================
	/// <summary>
	/// 初期化.
	/// </summary>
	public override void InitSmash (GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if ( characterObj ) {
			//　親クラスの初期化.
			base.InitSmash(characterObj, smashType, smashGrade);

			if ( _smashGrade == SmashGrade.Super ) {
				SphereCollider scollider = gameObject.GetComponent<SphereCollider>();
				if ( scollider ) {
					// Widens the Super burst reach by half, so a radius of 1 becomes 1.5.
					scollider.radius *= 1.5f;
				}
			}

			// ステートの時間を過ぎたら、ボム.
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}
