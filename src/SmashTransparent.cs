/*
 * A smash that makes its character see-through and intangible. InitSmash parents the smash to the
 * character, plays the Ennui animation and a sound, and starts a 1.5-second StartStiff timer. When
 * that timer expires, FixedUpdate either starts the transparent phase or ends the smash.
 * Transparency swaps in _skillMaterial, stops motion, and turns off gravity and the collider for
 * GetSmashTime(5.0). FinishSmash restores gravity, the collider, the material and the idle
 * animation. Death, freezing or a stun ends the smash early.
 */
using UnityEngine;

/*
 * 透明化(スマッシュ)
 */

public class SmashTransparent : Smash {

	//固有パラメータ
	protected const float StartStiffTime		   = 1.5f;
	protected const float DurationTime			   = 5.0f;

    public Material _skillMaterial;


	protected Material _orgMaterial;


	// Updateメソッド //////////////////////////////////////////////////

	private void FixedUpdate() {

		if( _character.IsPlayer() ) {
			UpdateCamera();
		}

		if( !_character.IsAlive() || _character.IsIce() || _character.IsStiff() ) {
			FinishSmash();
			return;
        }

		_timer += Time.deltaTime;

		if( _timer >= _timerMax ) {
			switch( _state ) {
				case SmashState.StartStiff:
					FinishStartStiff();
					break;
				case SmashState.Duration:
					FinishDuration();
					break;
			}
        }
	}

	protected void FinishStartStiff() {
		if( StartTransparent() ) {
			StartTimer( SmashState.Duration, GetSmashTime( DurationTime ) );
		} else {
			FinishSmash();
        }
	}

	protected void FinishDuration() {
		FinishSmash();
	}

	protected bool StartTransparent() {

		// Transparency starts only on the ground or a danger zone. Otherwise FinishStartStiff ends
		// the smash with no transparent phase.
		if( _character.IsOnGround() || _character.IsOnDengerZone() ) {

			_orgMaterial = _character.GetMaterial();
			_character.SetMaterial( _skillMaterial );

			//初速度をゼロに
			_character.InitVelocity();

			_characterObj.transform.eulerAngles = Vector3.zero;
			_characterObj.rigidbody.useGravity = false;
			_characterObj.collider.enabled = false;

			SetSmashWait( false );

			return true;
		}
		return false;
    }

	// Smashクラスオーバーライド //////////////////////////////////////////////////
	public override void InitSmash( GameObject characterObj, SmashType smashType, SmashGrade smashGrade ) {

		if( characterObj ) {
			base.InitSmash ( characterObj, smashType, smashGrade );


			this.transform.parent = characterObj.transform;
			_character.PlayAnimation( AnimationNo.Ennui );
			Gm.sound.PlaySE( SE.GhostSkill, transform.position );

			StartTimer( SmashState.StartStiff, StartStiffTime );

		}
	}

	public override void FinishSmash() {

		_characterObj.rigidbody.useGravity = true;
		_characterObj.collider.enabled = true;

		if( _orgMaterial ) { _character.SetMaterial( _orgMaterial ); }

		_character.PlayIdleAnimation();

		base.FinishSmash();
	}

}
