/*
 * A claw strike held in front of its character by a FixedJoint. It has 0.5 seconds of wind-up, 0.5
 * seconds in which the claw model plays and can hit, and 1 second of recovery. FixedUpdate
 * advances _timer through these states and ends the smash at once if the owner dies, freezes or is
 * stunned. During the hit window, the first effective character touched is knocked along the
 * owner's facing, stunned and slowed. After that, _hit blocks further character hits, though
 * obstacles can still be knocked. _hit also decides whether the owner panics at the end and how
 * UpdateCamera frames the strike.
 */
using UnityEngine;

/// <summary>
/// 鉤爪クラス
/// </summary>
public class SmashTalon : Smash
{
	// ステートごとの時間
	protected const float StartStiffTime = 0.5f; // スマッシュ前硬直
	protected const float DurationTime   = 0.5f; // スマッシュ持続
	protected const float EndStiffTime   = 1.0f; // スマッシュ後硬直

	/// <summary>カメラとの相対位置/// </summary>
	private Vector3 _cameraDistance = new Vector3(0f, 2f, -3f);

	/// <summary>ダメージがあたったか/// </summary>
	private bool _hit;

	//============================================================================
	// MonoBehaviour組み込み関数.
	//============================================================================
	/// <summary>
	/// 更新.
	/// </summary>
	void FixedUpdate () {
		
		// 死んだ、or氷なら、終了.
		if ( !_character.IsAlive() || _character.IsIce() || _character.IsStiff() ) {
			// Stiffness here covers stuns from other smashes; the claw ends without its recovery
			// phase.
			FinishSmash();
			return;
		}
		
		_timer += Time.deltaTime;

		if ( _timer >= _timerMax ) {
			switch ( _state ) {
			case SmashState.StartStiff: FinishStartStiff(); break; // スマッシュ前硬直終了
			case SmashState.Duration:   FinishDuration();   break; // スマッシュ持続終了
			case SmashState.EndStiff:   FinishSmash();      break; // スマッシュ終了
			}
		} else if ( _state == SmashState.Duration && !_model.animation.isPlaying ) {
			// Hides the claw as soon as its animation finishes, even while the hit window is still
			// open.
			_model.gameObject.SetActiveRecursively(false);
		}
	}

	/// <summary>
	/// トリガーに衝突し続けている時.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		if ( _state == SmashState.Duration ) {
			string tag = other.tag;

			if ( "Character" == tag ) {
				if ( IsEffectiveSmash(other.gameObject) && !_hit) {
					// キャラなら、
					BlowOffTarget(other.gameObject);
					_hit = true;
				}
			} else if ( "Obstacle" == tag ) {
				// 障害物なら、
				BlowOffObstacle(other.gameObject);
			}
		}
	}
	
	
	//============================================================================
	// protected関数.
	//============================================================================
	/// <summary>
	/// スマッシュ前硬直終了.
	/// </summary>
	protected void FinishStartStiff ()
	{
		if ( _model ) {
			// InitModel hid the model, so the claw only appears once the wind-up is over.
			_model.gameObject.SetActiveRecursively(true);
			_model.animation.Play("ArmatureAction");
		}

		// 効果音.
		Gm.sound.PlaySE(SE.WhiteBearSkill, transform.position);

		// スマッシュ持続開始.
		StartTimer(SmashState.Duration, DurationTime);
	}
	
	/// <summary>
	/// スマッシュ持続終了.
	/// </summary>
	protected void FinishDuration ()
	{
		// 攻撃あたらなかったら、自分にロス.
		if ( !_hit ) {
			// A whiff costs the owner a panic animation before the recovery.
			_character.PlayAnimation(AnimationNo.Panic);
		}

		// スマッシュ後硬直開始.
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	/// <summary>
	/// パーティクル生成.
	/// </summary>
	protected override void CreateSmashParticle (Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Talon, position);
	}

	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffObject(GameObject target, float power)
	{
		if ( target && !target.rigidbody.isKinematic ) {
			// キャラの前方向を基準に方向ベクトル取得.
			Vector3 forward = _characterObj.transform.forward;
			// Pushes along the owner's facing rather than away from the claw, with a small lift of
			// 0.3 times the power; for power 10 facing +z, the push is (0, 3, 10).
			Vector3 velocity = new Vector3(forward.x*power, 0.3f*power, forward.z*power);

			// ブローアウト.
			target.rigidbody.velocity = Vector3.zero;

			// Velocity was zeroed just before, so the impulse replaces the target's motion instead
			// of adding to it.
			target.rigidbody.AddForce(velocity, ForceMode.Impulse);
			// 横に回す.
			target.rigidbody.AddTorque(new Vector3(power,0.0f,0.0f), ForceMode.Impulse);

			// SE再生.
			Gm.sound.PlaySE(SE.Blow,transform.position);
		}
	}
	
	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffTarget(GameObject target)
	{
		Character character = target.transform.GetComponent<Character>();
		if ( character ) {
			BlowOffObject(target, GetSmashForceTarget(character));
			character.SetLastContactCharacter(_character, GetSmashType());
			character.SetStiff(GetSmashType(), GetSmashStiffTime());
			character.PlayAnimation(AnimationNo.Damage); // ダメージモーション.
			// The slow lasts GetSmashTime(Def.PoisonDurationTime) seconds.
			character.UseDrink(DrinkType.SpeedPoison, GetSmashTime(Def.PoisonDurationTime)); // 攻撃時を受けた時は動くのが遅くなる.
			AddSmashDamage(target);
		}
	}
	
	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffObstacle(GameObject target)
	{
		if ( target ) {
			Obstacle obstacle = target.GetComponent<Obstacle>();
			// Obstacles already stiff from this smash type are skipped, so repeated OnTriggerStay
			// calls do not push the same obstacle on every step.
			if ( obstacle && obstacle.GetStiffSmashType() != GetSmashType() ) {
				BlowOffObject(target, GetSmashForceObstacle());
				obstacle.SetStiff(GetSmashType(), GetSmashStiffTime());
			}
		}
	}

	/// <summary>
	/// 自身の持続中のカメラの処理
	/// </summary>
	protected override void UpdateCamera ()
	{
		if ( _hit ) {
			Vector3 direction = _characterObj.transform.TransformDirection(Vector3.forward);
			Gm.mainCamera.SetPosition(transform.position + new Vector3(0f, 1.5f, -4f) + direction*1.5f);
			// Pitch depends on facing: 10 degrees facing +z, 20 sideways, and 30 facing -z.
			float xrate = 20.0f - direction.z * 10.0f;
			Gm.mainCamera.SetRotation(new Vector3(xrate, 0f, 0f));
		} else {
			// Before a hit, the camera eases toward the offset at a rate of five times the frame
			// time.
			Gm.mainCamera.Lerp(transform.position + _cameraDistance, Time.deltaTime*5.0f);
		}
	}

	/// <summary>
	/// モデル初期化.
	/// </summary>
	protected override void InitModel ()
	{
		Transform trans = transform.FindChild("3d_piratesskill");
		if ( trans ) {
			_model = trans.gameObject;
			_model.gameObject.SetActiveRecursively(false);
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

			// キャラの前に生成.
			Vector3 direction = characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 cScale = characterObj.transform.localScale;
			// Places the claw 1.25 scaled units ahead horizontally. A character at the origin with
			// scale 1 facing +z puts it at (0, 0, 1.25).
			Vector3 position = characterObj.transform.position + 
				new Vector3(direction.x*cScale.x*1.25f, direction.y*cScale.y, direction.z*cScale.z*1.25f);
			transform.position = position;
			transform.eulerAngles = _characterObj.transform.eulerAngles;

			// キャラにつける.
			// ジョイント取得.
			FixedJoint fixedJoint = gameObject.AddComponent<FixedJoint>();
			// ジョイント側の.rigidbod属性に対象のstatic属性をいれ,FixedJointに情報追加.
			fixedJoint.connectedBody = _characterObj.rigidbody;

			// キャラAction開始.
			_character.PlayAnimation(AnimationNo.Win);

			// スマッシュ前硬直開始.
			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}

	/// <summary>
	/// スマッシュ終了
	/// </summary>
	public override void FinishSmash ()
	{
		// Puts the character back to idle from the strike animation when the character still
		// exists.
		if ( _characterObj ) {
			_character.PlayIdleAnimation();
		}

		base.FinishSmash();
	}
}
