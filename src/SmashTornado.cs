/*
 * A tornado attached to its character that spins, grows and knocks away what it touches.
 * FixedUpdate advances _timer and runs Execute until the state limit, then moves from the duration
 * phase to a 1-second recovery and finally to FinishSmash. It ends early if the owner dies or
 * freezes. Execute keeps the tornado upright, grows it during the duration up to _addScaleMax, and
 * shrinks it during recovery. Each OnTriggerStay step knocks effective characters up and away,
 * stiffens and damages them, and adds score when the owner is the player; obstacles are only
 * knocked.
 */
using UnityEngine;

/// <summary>
/// 竜巻クラス
/// </summary>
public class SmashTornado : Smash
{
	// ステートごとの時間
	protected const float DurationTime    = 1.0f; // スマッシュ持続
	/// <summary>
	/// Used twice: added to the duration through GetSmashTime, and as the Super multiplier on the
	/// growth cap.
	/// </summary>
	protected const float DurationTimeAdd = 1.5f; // スマッシュ持続 追加
	protected const float EndStiffTime    = 1.0f; // スマッシュ後硬直

	// 大きくなる数、大きさの上限
	private const float AddScaleNum  = 1.8f;
	/// <summary>
	/// Normal growth cap; InitSmash copies it into _addScaleMax and raises it to 4.8 for the Super
	/// grade.
	/// </summary>
	private const float AddScaleMax  = 3.2f;
	// 縮小する数、縮小する上限
	private const float DelScaleNum = 0.4f;
	/// <summary>
	/// Shrinking only happens while the x scale is above 1.
	/// </summary>
	private const float DelScaleMax = 1f;

	/// <summary>
	/// Scale relative to the character, captured at init; growth is always added to this, not to
	/// the current scale.
	/// </summary>
	private Vector3 _defaultLocalScale;
	private float _addScaleMax;

	/// <summary>
	/// Only accumulated when the owner is the player.
	/// </summary>
	private int _score;	// 獲得スコア.
	
	//============================================================================
	// MonoBehaviour組み込み関数.
	//============================================================================
	/// <summary>
	/// 更新.
	/// </summary>
	void FixedUpdate ()
	{
		if ( _character.IsPlayer() ) {
			// メインカメラ更新.
			UpdateCamera();
		}

		if ( !_character.IsAlive() || _character.IsIce() ) {
			// 死んだ、or氷なら、終了.
			FinishSmash();
			return;
		}

		_timer += Time.deltaTime;
		// ステートの時間を超えた時の処理.
		if ( _timer >= _timerMax ) {
			switch ( _state ) {
			case SmashState.Duration: FinishDuration(); break; // スマッシュ持続終了
			case SmashState.EndStiff: FinishSmash();    break; // スマッシュ終了
			}
		} else {
			// Execute runs only on steps where the state limit has not been reached.
			Execute();
		}
	}

	/// <summary>
	/// トリガーに衝突し続けている時.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		string tag = other.tag;

		if ( "Character" == tag ) {
			GameObject target = other.gameObject;
			if ( IsEffectiveSmash(target) ) {
				// キャラなら、ブローアウト.
				BlowOffTarget(target);
			}
		} else if ( "Obstacle" == tag ) {
			// 障害物なら、スマッシュ値の追加.
			BlowOffObstacle(other.gameObject);
		}
	}

	/// <summary>
	/// 更新.
	/// </summary>
	void Execute()
	{
		// 起き上がってる.
		Vector3 angles = transform.eulerAngles;
		// Zeroing x and z each step keeps collisions from tipping the tornado over; only its y
		// spin remains.
		angles.x = angles.z = 0.0f;
		transform.eulerAngles = angles;

		if ( _state == SmashState.Duration ) {
			// スマッシュ持続中.
			if ( _character.IsStiff() ) {
				// 硬直したら、
				FinishDuration(); // スマッシュ持続終了
			} else {
				// 回転する.
				transform.Rotate(new Vector3(0, 20.0f, 0));

				// 0.1刻みで大きくなるのを止める.
				int cnt = (int)(_timer*10);
				
				// Scale is only rewritten while the tenths count of _timer is even, so growth
				// comes in steps. At 0.25 s (count 2) the added scale is 0.45, and from 0.3 to
				// just under 0.4 s it holds.
				if ( cnt % 2 == 0 ) {
					// 大きさを 経過時間*一定値 にして大きくする.
					float addscale = AddScaleNum * _timer;
					// 一定値以上大きくならない様にする.
					if ( addscale > _addScaleMax ) {
						// At 1.8 per second the 3.2 cap is reached after about 1.78 s, and the
						// Super cap of 4.8 after about 2.67 s.
						addscale = _addScaleMax;
					}
					// Scale設定.
					transform.localScale = new Vector3(_defaultLocalScale.x+addscale, _defaultLocalScale.y+addscale, _defaultLocalScale.z+addscale);
				}
			}
		} else if ( _state == SmashState.EndStiff ) {
			// スマッシュ後に硬直させる時間

			// 止まっても、回転する.
			transform.Rotate(new Vector3(0, 10.0f, 0));

			// 0.1刻みで小さくなるのを止める.
			int cnt = (int)(_timer*10);
			
			if ( cnt % 2 == 0 ) {
				// 小さくなっているのを、経過時間から判定.
				Vector3 localScale = transform.localScale;
				if ( localScale.x > DelScaleMax ) {
					// Subtracts from the current scale each time, by more as _timer rises. The
					// check runs before subtracting, so the last step can take x below 1.
					float dscale = DelScaleNum * _timer; // 経過時間で減少さす.
					// Scale設定
					transform.localScale = new Vector3(localScale.x - dscale, localScale.y - dscale, localScale.z - dscale);
				}
			}
		}
	}
	
	//============================================================================
	// protected関数.
	//============================================================================
	/// <summary>
	/// スマッシュ持続終了.
	/// </summary>
	protected void FinishDuration ()
	{
		// スマッシュ後硬直開始.
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffObject(GameObject target, float power)
	{
		if ( target && !target.rigidbody.isKinematic ) {
			// 自分からの位置と高さ、速度.
			Vector3 forward = (target.transform.position - transform.position).normalized;
			// Lifts five times the power; power 2 toward a target on +x gives (2, 10, 0). The spin
			// torque is fixed whatever the power.
			Vector3 velocity = new Vector3(forward.x*power, 5.0f*power, forward.z*power);
			
			// ブローアウト.
			target.rigidbody.AddForce(velocity, ForceMode.Impulse);
			// 回す.
			target.rigidbody.AddTorque(new Vector3(0.0f, 30.0f, 0.0f), ForceMode.Impulse);
		}
	}

	/// <summary>
	/// パーティクル生成.
	/// </summary>
	protected override void CreateSmashParticle (Vector3 position)
	{
		// Only the Super grade has an extra particle.
		if ( _smashGrade == SmashGrade.Super ) {
			GameObject obj = Gm.generator.InstantiateParticle(ParticleType.SuperTornado, position);
			if ( obj ) {
				// Parented so the particle moves and scales with the tornado.
				obj.transform.parent = transform;
			}
		}
	}
	
	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffTarget(GameObject target)
	{
		if ( target ) {
			Character character = target.GetComponent<Character>();
			if ( character ) {
				BlowOffObject(target, GetSmashForceTarget(character));
				character.SetLastContactCharacter(_character, GetSmashType());
				character.SetStiff(GetSmashType(), GetSmashStiffTime());
				AddSmashDamage(target);

				if ( _character.IsPlayer() ) {
					// Each OnTriggerStay hit adds score, so a character touching the tornado
					// across several steps can add to it more than once.
					_score += SmashTypeExt.GetScore(GetSmashType());
				}
			}
		}
	}
	
	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffObstacle(GameObject target)
	{
		if ( target ) {
			BlowOffObject(target, GetSmashForceObstacle());
		}
	}

	/// <summary>
	/// 自身の持続中のカメラの処理
	/// </summary>
	protected override void UpdateCamera ()
	{
		Vector3 dis = new Vector3(0f, 4.5f, -5.5f);
		// The camera backs away 0.75 and drops 0.25 per second of the current state; at 2 s the
		// offset is (0, 4, -7).
		Vector3 pos = transform.position + dis - new Vector3(0f, 0.25f*_timer, 0.75f*_timer);
		Gm.mainCamera.SetPosition(pos);

		// Pitch starts at 40 and falls 10 degrees per second, reached smoothly through Slerp.
		Vector3 rotation = new Vector3(40.0f - _timer*10, 0f, 0f);
		Gm.mainCamera.Slerp(rotation, Time.deltaTime*5.0f);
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

			transform.parent = characterObj.transform;
			// Read after parenting, so it is the scale relative to the character.
			_defaultLocalScale = transform.localScale;

			if ( _smashGrade == SmashGrade.Super ) {
				CreateSmashParticle(transform.position);
			}

			// 効果音 再生.
			Gm.sound.PlaySE(SE.Tornado, transform.position);

			// Clears the smash wait flag as soon as the tornado starts.
			SetSmashWait(false);

			// 竜巻の大きさの上限を設定する.
			_addScaleMax = AddScaleMax;
			float staytime = DurationTime;
			if ( _smashGrade == SmashGrade.Super ) {
				staytime *= 2;
				_addScaleMax *= DurationTimeAdd;
			}
			// Normal grade lasts 1 + GetSmashTime(1.5) seconds. Super doubles the first part to 2
			// and has already raised the cap to 3.2 * 1.5 = 4.8.
			staytime += GetSmashTime(DurationTimeAdd);
			// ステートの時間を過ぎたら、持続終了.
			StartTimer(SmashState.Duration, staytime);
		}
	}

	/// <summary>
	/// スマッシュ終了
	/// </summary>
	public override void FinishSmash ()
	{
		base.FinishSmash();
	}
}
