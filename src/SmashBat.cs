/*
 * Swings a bat around the character: InitSmash places the smash ahead of it, freezes its
 * rigidbody, plays the punch animation and starts a 0.5 s phase, 1 s at Super grade. Each fixed
 * step turns the character about y until time runs out, while trigger contacts knock enemies and
 * obstacles along the character's right axis. FinishSmash restores physics, velocity and idle
 * animation before the base destroys the smash.
 */
using UnityEngine;

public class SmashBat : Smash
{
	protected const float DurationTime = 0.5f;
	
	private Vector3 _cameraDistance = new Vector3(0, 1.5f, -4.5f);
	/// <summary>
	/// Marks the first enemy contact, so lens flares are switched on once per swing for the player;
	/// FinishSmash switches them off.
	/// </summary>
	private bool _hit = false;
	
	void FixedUpdate()
	{
		if(_character.IsPlayer())
		{
			this.UpdateCamera();
		}

		_timer += Time.deltaTime;

		if(_timer >= _timerMax)
		{
			this.FinishSmash();
		}
		else
		{
			// The turn is per fixed step, not scaled by time: at a 0.02 s step a Normal 0.5 s
			// swing runs 25 steps of 15 degrees, 375 degrees in all.
			Vector3 addedAngles = new Vector3(0, 15f, 0);
			if(_smashGrade == SmashGrade.Super)
			{
				addedAngles.y *= 2;
			}
			_characterObj.transform.Rotate(addedAngles);
		}
	}
	
	void OnTriggerEnter(Collider other)
	{
		string tag = other.tag;
		if("Character" == tag)
		{
			if(_character.IsEnemy(other.gameObject))
			{
				this.BlowOffTarget(other.gameObject);
				if(!_hit)
				{
					if(_character.IsPlayer())
					{
						Gm.mainCamera.EnableLensFlares();
					}
				}
				_hit = true;
			}
		}
		else if("Obstacle" == tag)
		{
			this.BlowOffObstacle(other.gameObject);
		}
	}

	protected override void CreateSmashParticle(Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Bat, position);
		if(_smashGrade == SmashGrade.Super)
		{
			Gm.generator.InstantiateParticle(ParticleType.SuperBat, position);
		}
	}
	
	private void BlowOffObject(GameObject target, float power)
	{
		if(target)
		{
			if(target.rigidbody.isKinematic == false)
			{
				Vector3 vec = _characterObj.transform.TransformDirection(Vector3.right);
				// Velocity is zeroed before the impulse so it replaces the target's motion; with
				// power 320 and right axis (1,0,0) the impulse is (320, 256, 0), and kinematic
				// targets get nothing, not even the particle or sound.
				Vector3 force = new Vector3(vec.x * power, 0.8f * power, vec.z * power);
				target.rigidbody.velocity = Vector3.zero;
				target.rigidbody.AddForce(force, ForceMode.Impulse);
				target.rigidbody.AddTorque(new Vector3(power, 0f, 0f), ForceMode.Impulse);
				
				CreateSmashParticle(target.transform.position);
				Gm.sound.PlaySE(SE.Blow, transform.position);
			}
		}
	}
	
	private void BlowOffTarget(GameObject target)
	{
		Character targetCharacter = target.GetComponentInChildren<Character>();
		if(targetCharacter)
		{
			this.BlowOffObject(target, this.GetSmashForceTarget(targetCharacter));
			targetCharacter.SetLastContactCharacter(_character, this.GetSmashType());
			targetCharacter.SetStiff(this.GetSmashType(), this.GetSmashStiffTime());
			this.AddSmashDamage(target);
		}
	}

	private void BlowOffObstacle(GameObject target)
	{
		if(target)
		{
			this.BlowOffObject(target, this.GetSmashForceObstacle());
		}
	}
	
	/// <summary>
	/// Replaces the base trace with a fixed world offset of 1.5 up and 4.5 back and a 25 degree
	/// pitch, set again every fixed step.
	/// </summary>
	protected override void UpdateCamera()
	{
		Gm.mainCamera.SetPosition(_characterObj.transform.position + _cameraDistance);
		Gm.mainCamera.SetRotation(new Vector3(25, 0, 0));
	}
	
	public override void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if(characterObj)
		{
			base.InitSmash(characterObj, smashType, smashGrade);
			
			if(_smashGrade == SmashGrade.Super)
			{
				this.transform.localScale *= 1.5f;
			}
			
			Vector3 forward = characterObj.transform.TransformDirection(Vector3.forward);
			Vector3 scale = characterObj.transform.localScale;
			// At scale 1 facing +z the smash sits 1.5 units ahead at the character's height.
			Vector3 pos = characterObj.transform.position + new Vector3(forward.x * scale.x * 1.5f, forward.y * scale.y, forward.z * scale.z * 1.5f);
			this.transform.position = pos;
			this.transform.eulerAngles = _characterObj.transform.eulerAngles + new Vector3(90, 0, 0);
			
			_characterObj.rigidbody.isKinematic = true;
			
			_character.PlayAnimation(AnimationNo.Punch);
			
			float timerMax = DurationTime;
			if(_smashGrade == SmashGrade.Super)
			{
				timerMax *= 2f;
			}
			this.StartTimer(SmashState.Duration, timerMax);
		}
	}
	
	public override void FinishSmash()
	{
		_characterObj.rigidbody.isKinematic = false;
		_character.InitVelocity();
		_character.PlayIdleAnimation();
		
		if(_character.IsPlayer())
		{
			Gm.mainCamera.DisableLensFlares();
		}

		base.FinishSmash();
	}
}
