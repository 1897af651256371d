/*
 * A winged jump that rises, dives and ends in a blast that knocks back nearby characters and
 * obstacles. InitSmash places the smash behind the character, zeroes the character's rotation,
 * parents the smash to it, cuts its velocity to 30 percent and enters wing mode. FixedUpdate
 * pushes upward in wing mode and downward in drop mode on each step. When the timer expires, wing
 * turns into drop, and drop or bomb ends the smash. In drop mode, touching a character, obstacle
 * or ground starts bomb mode, which enlarges the sphere trigger so OnTriggerStay can blow away
 * anything inside it.
 */
using UnityEngine;

/*
 * 羽根
 */

public class SmashWing : Smash {

	//固有パラメータ
	private const int	MODE_WING				= 0;
	private const int	MODE_DROP				= 1;
	private const int	MODE_BOMB				= 2;

	/// <summary>
	/// The Super grade multiplies the wing and drop durations by 1.4, so 0.5 s becomes 0.7 s and
	/// 2.0 s becomes 2.8 s. The bomb duration is not scaled.
	/// </summary>
	private const float	WING_TIMER_MAX			= 0.5f;
	private const float	DROP_TIMER_MAX			= 2.0f;
	private const float	BOMB_TIMER_MAX			= 0.5f;

	//固有データ
	private int _mode;

	//スコア
	private int _score;

	//カメラ
	Vector3 _cameraDistance = new Vector3(0.0f, 1.5f, -4.5f);

	// Updateメソッド //////////////////////////////////////////////////

	void Awake() {
	}

	void FixedUpdate() {

		//カメラ
		if( _character.IsPlayer() ) {
			UpdateCamera();
		}

		// A dead character ends the smash at once, before the timer advances.
		if( !_character.IsAlive() ) {
			FinishSmash();
			return;
        }

		_timer += Time.deltaTime;
		if( _timer >= _timerMax ) {
			switch( _mode ) {
				case MODE_WING:
					changeMode( MODE_DROP );
					break;
				case MODE_DROP:
					FinishSmash();
					break;
				case MODE_BOMB:
					FinishSmash();
					break;
			}
		} else {
			switch( _mode ) {
			case MODE_WING:
				// ForceMode.Force is applied on every physics step while the timer runs, so the
				// height reached depends on the rigidbody's mass.
				_characterObj.rigidbody.AddForce( new Vector3( 0, 1500.0f, 0.0f ), ForceMode.Force );
				break;
			case MODE_DROP:
				_characterObj.rigidbody.AddForce( new Vector3( 0, -2000.0f, 0.0f ), ForceMode.Force );
				break;
			case MODE_BOMB:
				break;
			}
		}
    }

	private void OnTriggerEnter( Collider other ) {
		string tag = other.tag;
		// Only drop mode reacts to contacts, so touching anything during the climb does not start
		// the blast.
		if( _mode == MODE_DROP ) {
			if( ( "Character" == tag ) || ( "Obstacle" == tag ) || ( "Ground" == tag ) ) {
				changeMode( MODE_BOMB );
			}
		}
	}

	private void OnTriggerStay( Collider other ) {

		string tag = other.tag;

		// OnTriggerStay fires on every physics step while overlapping, so a target inside the
		// blast can be pushed repeatedly during the 0.5 s bomb timer.
		if( _mode == MODE_BOMB ) {
			if( "Character" == tag ) {

				GameObject targetObj = other.gameObject;
				
				if( IsEffectiveSmash( targetObj ) ) {
					BlowOffTarget( targetObj );
				}
				
			} else if( "Obstacle" == tag ) {
				
				BlowOffObstacle( other.gameObject );
				
			}
		}
	}

	private void changeMode( int mode ) {

		switch( mode ) {
		case MODE_WING:
			float timer = WING_TIMER_MAX;
			// This "timer" is declared in the wing case but shared by the later cases, since all
			// switch sections form one scope.
			if( _smashGrade == SmashGrade.Super ) {
				timer *= 1.4f;
			}
			StartTimer( SmashState.Duration, timer );
		break;
			
		case MODE_DROP:
			timer = DROP_TIMER_MAX;
			if( _smashGrade == SmashGrade.Super ) {
				timer *= 1.4f;
			}
			StartTimer( SmashState.Duration, timer );
			//モデルのアニメーションを止める
			if( _model ) {
				_model.animation.Stop();
			}
			_character.PlayAnimation( AnimationNo.HipDrop );
		break;
			
		case MODE_BOMB:
			float smashRadius = 3.5f;
			if( _smashGrade == SmashGrade.Super ) {
				// The radius is 3.5, or 5.25 for the Super grade.
				smashRadius *= 1.5f;
			}
			// The smash object must carry a SphereCollider, or GetComponent returns null here.
			gameObject.GetComponent< SphereCollider >().radius = smashRadius;

			timer = BOMB_TIMER_MAX;
			StartTimer( SmashState.Duration, timer );

			//レンズフレア
			if( _character.IsPlayer() ) {
				Gm.mainCamera.EnableLensFlares();
			}

			//跳ね返し
			CreateSmashParticle( transform.position );

			Gm.sound.PlaySE( SE.Heavy, transform.position );

		break;
		}

		// _mode changes only after the switch, so the code above still sees the previous mode.
		_mode = mode;
	}

	// エフェクト関連メソッド //////////////////////////////////////////////////

	protected override void CreateSmashParticle( Vector3 position ) {
		Gm.generator.InstantiateParticle( ParticleType.Wing, position );
		if( _smashGrade == SmashGrade.Super ) {
			Gm.generator.InstantiateParticle( ParticleType.SuperWing, position );
		}
	}

	// バフ//デバフ製関連メソッド //////////////////////////////////////////////////
	void BlowOffObject( GameObject target, float power ) {
		if( target && !target.rigidbody.isKinematic ) {
			Vector3 position = target.transform.position;
			Vector3 dir = ( position - gameObject.transform.position ).normalized;
			// Example: a target level with the blast along +X, with power 10, gets the impulse
			// (10, 8, 0). Targets at a different height get smaller horizontal parts.
			Vector3 blowPower = new Vector3( dir.x * power, 0.8f * power, dir.z * power );
			target.rigidbody.AddForce( blowPower, ForceMode.Impulse );
			// A fixed torque impulse sets each blown target spinning whatever its direction.
			target.rigidbody.AddTorque( new Vector3( 30, 0, 30 ), ForceMode.Impulse );
		}
	}

	void BlowOffTarget( GameObject target ) {

		if( target ) {
		
			Character targetCharacter = target.GetComponent< Character >();
			if( targetCharacter ) {
						
				float power = GetSmashForceTarget( targetCharacter );
				BlowOffObject( target, power );

				targetCharacter.SetLastContactCharacter( _character, GetSmashType() );
				targetCharacter.SetStiff( GetSmashType(), GetSmashStiffTime() );

				//ダメージの設定
				AddSmashDamage( target );

				//スコア
				if( Gm.ctrl.GetEdition() == Edition.Suv && _character.IsPlayer() ) {
					_score += SmashTypeExt.GetScore( GetSmashType() );
				}
			}
		}
	}

	void BlowOffObstacle( GameObject target ) {

		if( target ) {

			float power = GetSmashForceObstacle();
			BlowOffObject( target, power );

		}

	}

	// カメラ関連メソッド //////////////////////////////////////////////////

	protected override void UpdateCamera() {

		Gm.mainCamera.SetPosition( _characterObj.transform.position + _cameraDistance );

		switch( _mode ) {
			case MODE_WING:
				Gm.mainCamera.SetRotation( new Vector3( 10.0f, 0.0f, 0.0f ) );
			break;
			case MODE_BOMB:
				Gm.mainCamera.SetRotation( new Vector3( 25.0f, 0.0f, 0.0f ) );
			break;
			case MODE_DROP:
				Gm.mainCamera.SetRotation( new Vector3( 30.0f, 0.0f, 0.0f ) );
			break;
		}
	}

	// Smashクラスオーバーライド //////////////////////////////////////////////////

	public override void FinishSmash() {

		// The velocity is reset before the base finish, so the character stops where the blast
		// ended.
		_character.InitVelocity();
		_character.PlayIdleAnimation();

		if( _character.IsPlayer() ) {
			Gm.mainCamera.DisableLensFlares();
		}

		base.FinishSmash();
	}

	public override void InitSmash( GameObject characterObj, SmashType smashType, SmashGrade smashGrade ) {

		if( characterObj ) {
			base.InitSmash ( characterObj, smashType, smashGrade );

			//位置の設定
			Vector3 back = characterObj.transform.TransformDirection( Vector3.back );
			Vector3 scale = characterObj.transform.localScale;
			Vector3 position =  _characterObj.transform.position;
			// The smash is placed one step along the character's back direction, scaled per axis.
			// With scale 2 and back (0,0,-1), it sits 2 units behind.
			position += new Vector3( back.x * scale.x * 1.0f, back.y * scale.y, back.z * scale.z * 1.0f );
			
			transform.position = position;
			
			//角度の設定
			_characterObj.transform.eulerAngles = Vector3.zero;
			transform.eulerAngles = _characterObj.transform.eulerAngles;

			//プレイヤーにくっつける
			transform.parent = _characterObj.transform;

			//プレイヤーを飛ばす
			_character.SetVelocity( _characterObj.rigidbody.velocity * 0.3f );
			_character.SetAngularVelocity( Vector3.zero ); 

			//アニメーション
			_character.PlayAnimation( AnimationNo.Wing );

			Gm.sound.PlaySE( SE.Fly, transform.position );

			// Entering wing mode starts the first timer, 0.5 s, or 0.7 s for the Super grade.
			changeMode( MODE_WING );
		}
	}
}
