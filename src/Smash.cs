/*
 * Base component for a character's special attack. InitSmash records the owning object, its
 * Character, the type and the grade, then builds a child model chosen by type and grade.
 * Subclasses start a timed phase with StartTimer, advance _timer in their own update callbacks and
 * end with FinishSmash, which clears the owner's link and destroys the game object. Force and
 * damage are looked up through the owner Character and stiff time through the SmashType
 * extensions, always with this smash's type and grade, so the owner lookups need InitSmash to have
 * set _character first.
 */
using UnityEngine;

public class Smash : MonoBehaviour
{
	protected SmashType _smashType;
	protected SmashGrade _smashGrade;
	protected SmashState _state;
	/// <summary>
	/// Set only when InitModel instantiates a model; stays null for types that get none.
	/// </summary>
	protected GameObject _model = null;

	protected GameObject _characterObj;
	protected Character _character;

	/// <summary>
	/// Seconds spent in the current phase; StartTimer zeroes it and sets _timerMax, and subclasses
	/// end the phase once _timer reaches _timerMax.
	/// </summary>
	protected float _timer = 0f;
	protected float _timerMax = 0f;

	protected bool _isSmashWait = true;

	public SmashType GetSmashType()
	{
		return _smashType;
	}

	public SmashGrade GetSmashGrade()
	{
		return _smashGrade;
	}

	public SmashState GetState()
	{
		return _state;
	}

	public virtual void InitSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if(characterObj)
		{
			_characterObj = characterObj;
			_character = _characterObj.GetComponentInChildren<Character>();

			_smashType = smashType;
			_smashGrade = smashGrade;
			
			this.InitModel();
		}
	}

	public virtual void FinishSmash()
	{
		// Clears the owner's link first, so nothing on the character keeps pointing at the
		// destroyed smash; a smash that outlives its turn (a mine) leaves the owner's next one.
		if(_character._smash == this) _character._smash = null;
		Destroy(this.gameObject);
	}

	protected virtual void UpdateCamera()
	{
		if(_character.IsPlayer())
		{
			Gm.mainCamera.TraceCharacterObj(_characterObj);
		}
	}

	protected virtual void InitModel()
	{
		ModelType modelType = ModelType.None;
		MaterialType materialType = MaterialType.None;
		SmashType smashType = this.GetSmashType();
		Vector3 position = this.transform.position;

		// Picks model, material and spawn offset; a type not listed here, such as Mine or Tornado,
		// returns without creating anything.
		switch(smashType)
		{
		case SmashType.Wing:
			if(_smashGrade == SmashGrade.Super)
			{
				modelType = ModelType.SuperWing;
				materialType = MaterialType.SuperWing;
			}
			else
			{
				modelType = ModelType.Wing;
				materialType = MaterialType.Wing;
			}
			// Offsets are added in world axes, not along the smash's rotation: Wing sits 0.2 up
			// and 0.5 along world z.
			position += new Vector3(0, 0.2f, 0.5f);
			break;

		case SmashType.Bomber:
			modelType = ModelType.Bomber;
			if(_smashGrade == SmashGrade.Super)
			{
				materialType = MaterialType.SuperBomber;
			}
			else
			{
				materialType = MaterialType.Bomber;
			}
			break;

		case SmashType.Ice:
			if(_smashGrade == SmashGrade.Super)
			{
				modelType = ModelType.SuperIce;
			}
			else
			{
				modelType = ModelType.Ice;
			}
			materialType = MaterialType.Ice;
			break;

		case SmashType.Cannon:
			if(_smashGrade == SmashGrade.Super)
			{
				modelType = ModelType.SuperCannon;
				materialType = MaterialType.SuperCannon;
			}
			else
			{
				modelType = ModelType.Cannon;
				materialType = MaterialType.Cannon;
			}
			break;

		case SmashType.Drill:
			modelType = ModelType.Drill;
			if(_smashGrade == SmashGrade.Super)
			{
				materialType = MaterialType.SuperDrill;
			}
			else
			{
				materialType = MaterialType.Drill;
			}
			position += new Vector3(0, 0.5f, 0);
			break;

		case SmashType.Hammer:
			modelType = ModelType.Hammer;
			if(_smashGrade == SmashGrade.Super)
			{
				materialType = MaterialType.SuperHammer;
			}
			else
			{
				materialType = MaterialType.Hammer;
			}
			break;

		case SmashType.Bat:
			if(_smashGrade == SmashGrade.Super)
			{
				modelType = ModelType.SuperBat;
				materialType = MaterialType.SuperBat;
			}
			else
			{
				modelType = ModelType.Bat;
				materialType = MaterialType.Bat;
			}
			break;

		case SmashType.Glove:
			modelType = ModelType.Glove;
			if(_smashGrade == SmashGrade.Super)
			{
				materialType = MaterialType.SuperGlove;
			}
			else
			{
				materialType = MaterialType.Glove;
			}
			break;

		case SmashType.Fish:
			// A Super Fish keeps ModelType.None and still reaches InstantiateModel; a Normal Fish
			// gets a model but no material override.
			if(_smashGrade == SmashGrade.Normal)
			{
				modelType = ModelType.Fish;
			}
			break;

		default:
			return;
		}

		GameObject model = Gm.generator.InstantiateModel(modelType, position, this.transform.rotation.eulerAngles);
		if(model)
		{
			_model = model;
			// Parented before scaling, so the factors below multiply a scale relative to this
			// smash's transform.
			model.transform.parent = transform;
			
			if(materialType != MaterialType.None)
			{
				Transform mesh = modelType.GetBody(model);
				if(mesh)
				{
					mesh.renderer.material = Gm.generator.GetMaterial(materialType);
				}
			}
			
			switch(smashType)
			{
			case SmashType.Bomber:	// 爆弾投げようモデル
				if(_smashGrade == SmashGrade.Super)
				{
					model.transform.localScale *= 1.5f;
				}
				break;

			case SmashType.Hammer:	// ハンマー振り下ろしモデル
			case SmashType.Fish:	// 自分で投げるモデル
				// Factors multiply the existing local scale: a model at scale 1 ends at 1.5 for
				// Hammer, Fish or Super Bomber, 0.5 for Drill and 0.7 for Super Ice.
				model.transform.localScale *= 1.5f;
				break;

			case SmashType.Drill:	// ドリル投げようモデル
				model.transform.localScale *= 0.5f;
				break;

			case SmashType.Ice:		// 氷投げようモデル
				if(_smashGrade == SmashGrade.Super)
				{
					model.transform.localScale *= 0.7f;
				}
				break;
			}
			
			// Wing, Bomber and Fish loop a named clip, so their models need an Animation component
			// holding that clip; every other model has animation turned off.
			switch(smashType)
			{
			case SmashType.Wing:
				model.animation["wing"].wrapMode = WrapMode.Loop;
				model.animation.Play("wing");
				break;
			case SmashType.Bomber:
				model.animation["ArmatureAction"].wrapMode = WrapMode.Loop;
				model.animation.Play("ArmatureAction");
				break;
			case SmashType.Fish:
				model.animation["idle"].wrapMode = WrapMode.Loop;
				model.animation.Play("idle");
				break;
			default:
				model.animation.enabled = false;
				break;
			}

			switch(smashType)
			{
			case SmashType.Glove:
				// The Glove model is still created and parented, then deactivated with all its
				// children.
				model.SetActiveRecursively(false);
				break;
			}
		}
	}

	protected void StartTimer(SmashState state, float timerMax)
	{
		_state = state;
		_timer = 0f;
		_timerMax = timerMax;
	}

	public void SetSmashWait(bool yesno)
	{
		_isSmashWait = yesno;
	}

	public bool IsSmashWait()
	{
		return _isSmashWait;
	}

	/// <summary>
	/// Only an enemy in the Alive state counts; a target in any other state is ignored.
	/// </summary>
	protected bool IsEffectiveSmash(GameObject target)
	{
		if(target && _character.IsEnemy(target))
		{
			Character targetCharacter = target.GetComponent<Character>();
			if(targetCharacter.GetState() == CharacterState.Alive)
			{
				return true;
			}
		}
		return false;
	}

	public Transform SearchTarget(float distance)
	{
		Vector3 forward = _characterObj.transform.TransformDirection(Vector3.forward);
		
		// Casts up to 25 rays from the smash's position, on the character layer only, with x and z
		// offsets of -0.2 to 0.2 around the owner's forward and y set to 0, returning the first
		// hit in scan order or null. For forward (0,0,1), i = -2 and j = 2 give direction (-0.2,
		// 0, 1.2).
		for(int i = -2; i <= 2; i++)
		{
			for(int j = -2; j <= 2; j++)
			{
				Vector3 dir = new Vector3(forward.x + (float)i * 0.1f, 0, forward.z + (float)j * 0.1f);
				
				if(dir.x < -1f) dir.x = -1f;
				else if(dir.x > 1f) dir.x = 1f;
				if(dir.y < -1f) dir.y = -1f;
				else if(dir.y > 1f) dir.y = 1f;
				
				RaycastHit hit;
				int mask = 1 << Def.kCharacterLayer;
				if(Physics.Raycast(transform.position, dir, out hit, distance, mask))
				{
					return hit.transform;
				}
			}
		}
		return null;
	}
	
	protected float GetSmashForceTarget(Character targetCharacter)
	{
		// A null target gives 0 without asking the owner.
		if(targetCharacter)
		{
			return _character.GetSmashForceTarget(this.GetSmashType(), this.GetSmashGrade(), targetCharacter);
		}
		return 0f;
	}

	protected float GetSmashForceObstacle()
	{
		return _character.GetSmashForceObstacle(this.GetSmashType(), this.GetSmashGrade());
	}
	
	protected void AddSmashDamage(GameObject target)
	{
		if(_character && target)
		{
			_character.AddSmashDamage(target, this.GetSmashType(), this.GetSmashGrade());
		}
	}

	protected float GetSmashTime(float baseTime)
	{
		return baseTime;
	}
	
	/// <summary>
	/// For example a Normal Bat under the Suv edition gets 0.8 seconds, while a Super Bat under Suv
	/// gets 0.
	/// </summary>
	protected float GetSmashStiffTime()
	{
		return this.GetSmashType().GetStiffTime(this.GetSmashGrade());
	}
	
	protected virtual void CreateSmashParticle(Vector3 position)
	{}
}
