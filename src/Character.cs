/*
 * Drives one character's physics, animation, items and life state in a Unity game. FixedUpdate
 * calls Reset on the first frame through Start, and then Execute on every physics step. Execute
 * runs item timers first, then lets freezing, stiffness, a forced animation or an active smash
 * take precedence over normal movement. Collision and trigger callbacks change shared flags such
 * as ground, danger zone, mine and smash state, and Execute reads those flags on the next step.
 * Subclasses fill in the virtual hooks for blow-off force, damage, HP state, drowning and death.
 */
using UnityEngine;

/// <summary>
/// Base character component. The base versions of GetBlowOffForce and CheckHpState return zero and
/// High, so contact damage and HP-based visuals only vary in subclasses that override them.
/// </summary>
public class Character : MonoBehaviour
{
	protected const int BaseForceCorrect = 5;
	protected const float STIFF_TIME_SMALL = 0.2f;
	protected const float STIFF_TIME_BIG = 0.5f;
	protected const int REVERSE_ANGLE = 60;
	/// <summary>
	/// Compared against the squared magnitude of a blow-off force, so the force itself must reach
	/// about 70.7 to count as damage.
	/// </summary>
	protected const float DAMAGE_MAGNITUDE = 5000.0f;
	protected const float FALLSEA_TIMER_MAX = 1.5f;
	protected const float DROWN_TIMER_MAX = 1.5f;
	protected const float REVIVAL_TIMER_MAX = 3.0f;
	protected const float DEATH_TIMER_MAX = 60.0f;

	protected GroupType _groupType;
	protected AnimationNo _animationNo;
	public AI _AI;
	public CharacterModel _characterModel;
	public Smash _smash;
	/// <summary>
	/// Pending movement force set by SetMoveForce. Move consumes it and zeroes it on the next
	/// physics step.
	/// </summary>
	protected Vector3 _force;
	/// <summary>
	/// Horizontal facing target that Look slerps toward. It is zero after Reset, and then no
	/// rotation happens.
	/// </summary>
	protected Vector3 _lookDirection;
	/// <summary>
	/// Mine trigger the character is currently inside. It is set and cleared by the trigger
	/// callbacks and blocks the Mine smash.
	/// </summary>
	protected GameObject _onMine;
	protected Vector3 _defaultPosition;
	protected Character _lastContactCharacter;
	protected SmashType _lastTakenSmashType;
	protected bool _isOnGround;
	protected bool _isOnDengerZone;
	protected int _characterId;
	protected CharacterType _characterType;
	protected CharacterState _state;
	/// <summary>
	/// Cleared to zero on every SetState call.
	/// </summary>
	protected float _stateTimer;
	protected CharacterAttribute _attribute;
	protected SmashType _skillSmashType;
	protected SmashGrade _skillSmashGrade;
	protected SmashType _stiffSmashType;
	/// <summary>
	/// Remaining stiffness in seconds. StiffExec counts it down, and stiffness itself is flagged by
	/// _stiffSmashType rather than by this value.
	/// </summary>
	protected float _stiffTimer;
	protected GameObject _iceObj;
	/// <summary>
	/// Seconds spent frozen. It counts up to _iceTimerMax, and RemoveIce resets it.
	/// </summary>
	protected float _iceTimer;
	protected float _iceTimerMax;
	protected DrinkType _drinkType;
	protected float _drinkTimer;
	protected float _drinkTimerMax;
	protected GameObject _drinkEffect;
	protected CapsuleType _capsuleType;
	protected CapsuleState _capsuleState;
	/// <summary>
	/// Seconds spent in the capsule's Duration phase.
	/// </summary>
	protected float _capsuleTimer;
	protected SmashType _equipSmashType;
	protected ParticleStar _star;
	protected GameObject _bubble;
	protected GameObject _particleDrown;
	protected bool _enableGetItem;
	protected int _life;
	protected int _lifeMax;
	protected float _Hp;
	protected float _HpMax;
	protected HpState _HpState;
	protected float _attack;
	protected float _defense;
	protected float _speed;
	/// <summary>
	/// Base mass, size and friction from InitBaseStatus. RemoveCapsule restores the body to these
	/// values.
	/// </summary>
	protected float _mass;
	protected float _size;
	protected float _friction;
	
	protected void Awake()
	{
	}
	
	protected void Start()
	{
		// Reset moves the character to _defaultPosition, which InitCharacter records. If Start
		// runs first, the field still holds its default zero vector.
		Reset();
	}
	
	protected void FixedUpdate()
	{
		// Execute runs inside FixedUpdate, so its Time.deltaTime timers advance by the fixed
		// physics step.
		Execute();
	}
	
	private void OnTriggerEnter(Collider other)
	{
		switch(other.gameObject.tag){
		case "ItemBox": GetItemBox(other.gameObject);break;
		case "Mine": _onMine = other.gameObject; break;
		// The bubble check skips falling into the sea while a bubble object is attached.
		case "FallZone": if(!_bubble){ StartFallSea(); }break;
		}
	}
	
	private void OnTriggerExit(Collider other)
	{
		switch(other.gameObject.tag){
		case "Mine": _onMine = null; break;
		}
	}
	
	private void OnCollisionEnter(Collision collision)
	{
		string tag = collision.gameObject.tag;
		switch(tag){
		case "Character":
			// No blow-off happens while the character is waiting on a smash, frozen or stiff. Only
			// the first contact point is used.
			if(!IsSmashWait() && !IsIce() && !IsStiff()){
				if(IsEnemy(collision.gameObject)){
					BlowOffTarget(collision.gameObject, collision.relativeVelocity, collision.contacts[0].point);
				}
			}
			break;
		case "Obstacle":
			if(!IsSmashWait() && !IsIce() && !IsStiff()){
				BlowOffObstacle(collision.gameObject, collision.relativeVelocity, collision.contacts[0].point);
			}
			break;
		case "Ground":
			SetOnGround(true);
			SetOnDengerZone(false);
			break;
		case "DengerZone":
			break;
		}
	}
	
	protected void OnCollisionStay(Collision collision)
	{
		string tag = collision.gameObject.tag;
		switch(tag){
		case "Ground": 
			SetOnGround(true);
			break;
		case "DengerZone":
			if(!IsOnDengerZone()){
				// Scales speed down to 80% once, on the first stay step in the zone. After that
				// the flag blocks further slowing until OnCollisionExit clears it.
				SetVelocity(rigidbody.velocity * 0.8f);
				SetOnDengerZone(true);
			}
			break;
		case "DeadZone":
			// This is called on every stay step, but StartDrown only acts in the Alive or FallSea
			// states, so it runs once.
			StartDrown();
			break;
		}
	}
	
	private void OnCollisionExit(Collision collision)
	{
		string tag = collision.gameObject.tag;
		switch(tag){
		case "Ground": 
			SetOnGround(false);
			break;
		case "DengerZone":
			SetOnDengerZone(false);
			break;
		}
	}
	
	protected virtual void SetCharacterType(int characterId)
	{
		_characterType = (CharacterType)characterId;
		_characterId = characterId;
	}
	
	public virtual int GetCharacterTextureNo()
	{
		return (int)_characterType;
	}
	
	/// <summary>
	/// Records the spawn position used by Reset, names the object after its type and registers it
	/// with Gm.ctrl. It builds the model if a CharacterModel exists and spawns a hidden star
	/// particle that stiffness shows.
	/// </summary>
	public virtual void InitCharacter(GroupType groupType, int characterId)
	{
		SetCharacterType(characterId);
		_groupType = groupType;
		_defaultPosition = transform.position;
		name = _characterType.ToString();
		Gm.ctrl.AddMember(gameObject);
		_characterModel = gameObject.GetComponent<CharacterModel>();
		if(_characterModel){
			_characterModel.CreateModel(_characterType, GetCharacterTextureNo());
		}
		GameObject objStar = Gm.generator.InstantiateParticle(ParticleType.Star, transform.position, transform);
		if(objStar){
			_star = objStar.GetComponent<ParticleStar>();
			_star.Hide();
		}
	}
	
	protected virtual bool ForcingAnimation()
	{
		return false;
	}
	
	protected virtual Vector3 GetBlowOffForce(GameObject target, Vector3 relativeVelocity)
	{
		return Vector3.zero;
	}
	
	protected virtual void AddDamageTarget(GameObject target)
	{
	}
	
	protected virtual void Execute()
	{
		ItemExec();
		// While frozen, only the item and ice timers advance. After _iceTimerMax seconds
		// RemoveIce(true) thaws the character with a particle and sound.
		if(IsIce()){
			_iceTimer += Time.deltaTime;
			if(_iceTimer >= _iceTimerMax){
				RemoveIce(true);
			}
			return;
		}
		if(IsStiff()){
			StiffExec();
			return;
		}
		if(ForcingAnimation()){
			return;
		}
		// Standing characters play idle if nothing is playing, then move and turn. A tipped-over
		// character rights itself only when touching ground or a danger zone.
		if(!IsSmashWait()){
			if(IsStand()){
				if(!IsPlayAnimation()){
					PlayIdleAnimation();
				}
				Move();
				Look();
			}else{
				if(IsOnGround() || IsOnDengerZone()){
					Stand();
				}
			}
		}
	}
	
	public void PlayAnimation(AnimationNo no, bool isLoop)
	{
		// Requests are ignored while frozen, so _animationNo keeps the last animation played
		// before freezing.
		if(!IsIce()){
			_characterModel.PlayAnimation(no.ToStringExt(), isLoop);
			_animationNo = no;
		}
	}
	
	public void PlayAnimation(AnimationNo no)
	{
		PlayAnimation(no, false);
	}
	
	public void StopAnimation()
	{
		_characterModel.StopAnimation();
	}
	
	public bool IsPlayAnimation()
	{
		return _characterModel.IsPlayAnimation();
	}
	
	public AnimationNo GetAnimationNo()
	{
		return _animationNo;
	}
	
	/// <summary>
	/// Returns false with a capsule active, or during a Hug, Headbutt, Crow or Talon smash that has
	/// not reached EndStiff. Every other case allows the damage animation.
	/// </summary>
	public bool IsPlayDamageAnimation()
	{
		bool ret = true;
		if(IsUseCapsule()){
			ret = false;
		}else{
			if(IsUsingSmash()){
				switch(_smash.GetSmashType()){
				case SmashType.Hug:
				case SmashType.Headbutt:
				case SmashType.Crow:
				case SmashType.Talon:
					if(_smash.GetState() != SmashState.EndStiff){
						ret = false;
					}
					break;
				
				}
			}
		}
		return ret;
	}
	
	public void PlayIdleAnimation()
	{
		// Only Alive plays an idle animation, so Revival shows none here. Panic takes priority
		// over the HP-based idle and does not loop.
		if(GetState() == CharacterState.Alive){
			if(IsOnDengerZone()){
				PlayAnimation(AnimationNo.Panic);
			}else{
				switch(GetHpState()){
				case HpState.High: PlayAnimation(AnimationNo.IdleHigh, true); break;
				case HpState.Middle: PlayAnimation(AnimationNo.IdleMiddle, true); break;
				case HpState.Low: PlayAnimation(AnimationNo.IdleLow, true); break;
				}
			}
		}
	}
	
	public void PlayMoveAnimation(bool isDash)
	{
		AnimationNo no = AnimationNo.None;
		switch(GetHpState()){
		case HpState.High: 
			no = (isDash) ? AnimationNo.DashHigh : AnimationNo.WalkHigh;
			break;
		case HpState.Middle: 
			no = (isDash) ? AnimationNo.DashMiddle : AnimationNo.WalkMiddle;
			break;
		case HpState.Low: 
			no = (isDash) ? AnimationNo.DashLow : AnimationNo.WalkLow;
			break;
		// HP states other than the three handled leave the current animation unchanged.
		default: 
			return;
		}
		PlayAnimation(no);
	}
	
	public GroupType GetGroupType()
	{
		return _groupType;
	}
	
	public CharacterType GetCharacterType()
	{
		return _characterType;
	}
	
	public void SetAttribute(CharacterAttribute attribute)
	{
		_attribute = attribute;
	}
	
	public bool IsPlayer()
	{
		return (_attribute == CharacterAttribute.Player);
	}
	
	public bool IsBoss()
	{
		return (_attribute == CharacterAttribute.Boss);
	}
	
	/// <summary>
	/// Any target in a different group counts as an enemy. A null target gives false.
	/// </summary>
	public bool IsEnemy(Character targetCharacter)
	{
		if(targetCharacter){
			GroupType targetGroupType = targetCharacter.GetGroupType();
			if(_groupType != targetGroupType){
				return true;
			}
		}
		return false;
	}
	
	public bool IsEnemy(GameObject target)
	{
		if(target){
			Character targetCharacter = target.GetComponent<Character>();
			if(targetCharacter){
				return IsEnemy(targetCharacter);
			}
		}
		return false;
	}
	
	public Material GetMaterial()
	{
		return _characterModel.GetMaterial();
	}
	
	public void SetMaterial(Material mat)
	{
		_characterModel.SetMaterial(mat);
	}
	
	public void SetCharacterMaterial()
	{
		if(_HpState == HpState.Low){
			_characterModel.SetDamageMaterial();
		}else{
			_characterModel.SetNormalMaterial();
		}
	}
	
	protected void SetSize(float scale)
	{
		// Non-positive scales are ignored. Valid scales are capped at Def.SizeMax, applied
		// uniformly and passed on to the AI's search view.
		if(scale > 0.0f){
			if(scale > Def.SizeMax){ scale = Def.SizeMax; }
			transform.localScale = new Vector3(scale, scale, scale);
			if(_AI){
				_AI.SetSearchViewSize(scale);
			}
		}
	}
	
	protected void SetMass(float mass)
	{
		// A non-positive mass keeps the old rigidbody mass. The collider friction is always
		// rewritten from _friction, not from the argument.
		if(mass > 0.0f){
			rigidbody.mass = mass;
		}
		float friction = _friction;
		collider.material.staticFriction = friction;
		collider.material.dynamicFriction = friction;
	}
	
	public bool IsHighSpeedNow()
	{
		// This is true when speed is at least 1/√3 (about 58%) of max speed. For example, with max
		// speed 13 the max squared speed is 169, so a squared speed of 56.4 (speed about 7.5)
		// qualifies.
		float sqrSpeed = GetVelocitySqrMagnitude();
		float maxSqrSpeed = GetMaxSpeedSqrMagnitude();
		if(sqrSpeed * 3.0f >= maxSqrSpeed){
			return true;
		}
		return false;
	}
	
	public void InitVelocity()
	{
		if(!rigidbody.isKinematic){
			Vector3 velocity = Vector3.zero;
			rigidbody.angularVelocity = velocity;
			rigidbody.velocity = velocity;
		}
	}
	
	public void SetVelocity(Vector3 velocity)
	{
		if(!rigidbody.isKinematic){
			rigidbody.velocity = velocity;
		}
	}
	
	public void SetAngularVelocity(Vector3 velocity)
	{
		if(!rigidbody.isKinematic){
			rigidbody.angularVelocity = velocity;
		}
	}
	
	public float GetVelocitySqrMagnitude()
	{
		return rigidbody.velocity.sqrMagnitude;
	}
	
	protected void Move()
	{
		// Kinematic bodies never move by force, and the pending force is kept.
		if(rigidbody.isKinematic){ return; }
		// The force is added to velocity, at 60% strength in the air. Speed is capped at
		// GetMaxSpeed only when the push increases speed. For example, with max 13, velocity
		// (10,0,0) and force (5,0,0) give 15, which is clamped to 13. Braking is never clamped.
		if(_force.sqrMagnitude > 0.0f){
			Vector3 lastVelocity = rigidbody.velocity;
			Vector3 addVelocity = rigidbody.velocity + _force;
			if(!IsOnGround()){
				addVelocity = rigidbody.velocity + _force * 0.6f;
			}
			if(lastVelocity.sqrMagnitude < addVelocity.sqrMagnitude){
				float sqrSpeed = addVelocity.sqrMagnitude;
				float maxSqrSpeed = GetMaxSpeedSqrMagnitude();
				if(sqrSpeed >= maxSqrSpeed){
					SetVelocity(addVelocity.normalized * GetMaxSpeed());
				}else{
					SetVelocity(addVelocity);
				}
			}else{
				SetVelocity(addVelocity);
			}
			_force = Vector3.zero;
			if(!IsOnDengerZone()){
				// A squared speed of 50 means a speed of about 7.07, and at that speed or above
				// the dash animation plays instead of walk.
				if(addVelocity.sqrMagnitude >= 50.0f){
					PlayMoveAnimation(true);
				}else{
					PlayMoveAnimation(false);
				}
			}
		}
	}
	
	protected void Look()
	{
		if(IsPlayer()){
			GameObject lockOnObj = Gm.ctrl.GetLockOnObj();
			// The player faces the lock-on object only while it is visible in the main camera.
			// Otherwise the direction from the last SetMoveForce is kept.
			if(lockOnObj && Lib.IsInMainCamera(lockOnObj.transform.position)){
				_lookDirection = (lockOnObj.transform.position - transform.position).normalized;
				// The y value is zeroed after normalizing, so the vector can be shorter than one.
				// LookRotation only needs its direction.
				_lookDirection.y = 0.0f;
			}
		}
		if(_lookDirection.magnitude > 0.0f){
			// The interpolation factor is deltaTime times 10. With a 0.02 s step, each step turns
			// 20% of the remaining angle.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(_lookDirection), Time.deltaTime * 10.0f);
		}
	}
	
	public void SetOnGround(bool yesno)
	{
		_isOnGround = yesno;
	}
	
	public bool IsOnGround()
	{
		return _isOnGround;
	}

	public void SetOnDengerZone(bool yesno)
	{
		// The idle animation is replayed only on a real change, so it switches between Panic and
		// the HP idle exactly once per transition.
		if(_isOnDengerZone != yesno){
			_isOnDengerZone = yesno;
			PlayIdleAnimation();
		}
	}
	
	public bool IsOnDengerZone()
	{
		return _isOnDengerZone;
	}
	
	public bool IsStand()
	{
		for(int i=0;i<2;i++){
			float angle;
			if(i == 0){
				angle = transform.rotation.eulerAngles.x;
			}else{
				angle = transform.rotation.eulerAngles.z;
			}
			// A tilt on x or z between REVERSE_ANGLE (60) and 300 degrees counts as fallen over.
			if(angle > REVERSE_ANGLE && angle < 300.0f){
				return false;
			}
		}
		return true;
	}
	
	protected void Stand()
	{
		// Rotates back by the current x and z Euler angles to level the character before the
		// StandUp animation plays.
		transform.Rotate(new Vector3(-transform.rotation.eulerAngles.x,0.0f, -transform.rotation.eulerAngles.z));
		PlayAnimation(AnimationNo.StandUp);
	}
	
	public void SetForce(Vector3 force)
	{
		_force = force;
	}

	public Vector3 GetForce()
	{
		return _force;
	}
	
	public float GetStatusMagnification(float targetDefense)
	{
		// Non-positive attack or defense values count as 1. For example, attack 0 against defense
		// 2 gives 0.5, and attack 6 against defense 3 gives 2.
		float attack = GetAttack();
		if(attack <= 0.0f){ attack = 1.0f; }
		if(targetDefense <= 0.0f){ targetDefense = 1.0f; }
		return attack / targetDefense;
	}
	
	public Vector3 GetBaseForce(Vector3 relativeVelocity, float correct)
	{
		// This is the opposite of the relative velocity, scaled. For example, (0,0,4) with correct
		// 5 gives (0,0,-20).
		return (-relativeVelocity * correct);
	}
	
	public float GetMaxSpeed()
	{
		float speed = GetSpeed();
		// Max speed is 130% of GetSpeed. For example, speed 10 gives 13.
		return speed + speed * 0.3f;
	}
	
	public bool IsEnableGetItem()
	{
		return _enableGetItem;
	}
	
	public float GetMaxSpeedSqrMagnitude()
	{
		return Mathf.Pow(GetMaxSpeed(), 2);
	}
	
	public void SetMoveForce(Vector3 direction, float magnitude)
	{
		// The magnitude is clamped to the range Def.CharacterMoveMagnitudeMin to Max and scaled by
		// speed and base size. The direction's y value is dropped. For example, magnitude 1, speed
		// 10, size 1 and direction (1,0,0) give a force of (10,0,0).
		if(magnitude < Def.CharacterMoveMagnitudeMin){
			magnitude = Def.CharacterMoveMagnitudeMin;
		}else{
			if(magnitude > Def.CharacterMoveMagnitudeMax){
				magnitude = Def.CharacterMoveMagnitudeMax;
			}
		}
		float force = magnitude * GetSpeed() * _size;
		_force = new Vector3(direction.x * force, 0.0f, direction.z * force);
		_lookDirection = _force.normalized;
	}

	public void SetLastContactCharacter(Character character, SmashType smashType)
	{
		_lastContactCharacter = character;
		_lastTakenSmashType = smashType;
	}

	protected void ResetLastContactCharacter()
	{
		_lastContactCharacter = null;
		_lastTakenSmashType = SmashType.None;
	}
	
	protected void BlowOffObject(GameObject target, Vector3 force)
	{
		// The impulse is skipped for null targets and for kinematic bodies.
		if(target && !target.rigidbody.isKinematic){
			target.rigidbody.AddForce(force, ForceMode.Impulse);
		}
	}
	
	protected void BlowOffTarget(GameObject target, Vector3 relativeVelocity, Vector3 contactPoint)
	{
		Character chara = target.GetComponent<Character>();
		// Only Alive targets are hit, so a Revival target is not blown off. The impulse is always
		// applied, and the last contact is recorded as Ice if the target is frozen.
		if(chara && chara.GetState() == CharacterState.Alive){
			Vector3 force = GetBlowOffForce(target, relativeVelocity);
			SmashType smashType = SmashType.Attack;
			BlowOffObject(target, force);
			if(chara.IsIce()){
				smashType = SmashType.Ice;
			}
			chara.SetLastContactCharacter(this, smashType);
			// A big enough force makes the target stiff, spawns a contact particle, plays the
			// damage sound and calls AddDamageTarget. A weaker force only plays a bump sound.
			if(force.sqrMagnitude >= DAMAGE_MAGNITUDE){
				chara.SetStiff(smashType, STIFF_TIME_BIG);
				if(chara.IsPlayDamageAnimation()){
					chara.PlayAnimation(AnimationNo.Damage);
				}
				Gm.generator.InstantiateParticle(ParticleType.Contact, contactPoint);
				Gm.sound.PlaySE(SE.Damage, transform.position);
				AddDamageTarget(target);
			}else{
				Gm.sound.PlaySE(SE.Bump, transform.position);
			}
		}
	}
	
	protected void BlowOffObstacle(GameObject target, Vector3 relativeVelocity, Vector3 contactPoint)
	{
		Vector3 force = GetBaseForce(relativeVelocity, BaseForceCorrect);
		BlowOffObject(target, force);
		Gm.sound.PlaySE(SE.Bump, transform.position);
	}
	
	public virtual float GetSmashForceTarget(SmashType smashType, SmashGrade smashGrade, Character targetCharacter)
	{
		return smashType.GetForce(smashGrade) * 1.0f;
	}
	
	public virtual float GetSmashForceObstacle(SmashType smashType, SmashGrade smashGrade)
	{
		return smashType.GetForce(smashGrade) * 1.0f;
	}
	
	public virtual void AddSmashDamage(GameObject target, SmashType smashType, SmashGrade smashGrade)
	{
	}
	
	protected void ResetEffect()
	{
		RemoveDrink();
		RemoveCapsule();
		RemoveIce(false);
		if(_particleDrown){
			Destroy(_particleDrown);
			_particleDrown = null;
		}
		if(_bubble){
			Destroy(_bubble);
			_bubble = null;
		}
	}
	
	protected virtual void Reset()
	{
		// Returns the character to its spawn point and to an upright pose. Non-players turn toward
		// the player object if one exists.
		transform.position = _defaultPosition;
		transform.eulerAngles = Vector3.zero;
		if(!IsPlayer()){
			GameObject playerObj = Gm.ctrl.GetPlayerObj();
			if(playerObj){
				transform.LookAt(playerObj.transform);
			}
		}
		SetCharacterMaterial();
		InitVelocity();
		_force = Vector3.zero;
		_lookDirection = Vector3.zero;
		SetOnGround(false);
		_onMine = null;
		// Stiffness ends before the state is set to Alive. ResetEffect then clears drink, capsule
		// (restoring size and mass) and ice, and the final idle call sees the Alive state.
		EndStiff();
		SetEquipSmashType(SmashType.None);
		SetState(CharacterState.Alive);
		ResetLastContactCharacter();
		ResetEffect();
		if(!IsPlayer()){
			if(_AI){
				_AI.ResetState();
			}
		}else{
			Gm.ctrl.ResetLockOnObj();
		}
		PlayIdleAnimation();
	}
	
	protected void GetItemBox(GameObject obj)
	{
		if(!obj){ return; }
		// No items can be picked up during a smash, or while IsEnableGetItem is false. The box is
		// only finished when isGet is set.
		if(!IsUsingSmash()){
			ItemBox itemBox = obj.GetComponent<ItemBox>();
			if(itemBox && IsEnableGetItem()){
				ItemBoxType type = itemBox.GetItemBoxType();
				bool isGet = false;
				// Relies on the smash item types being contiguous from Wing to Glove. A second
				// smash item is left in the box while one is equipped.
				if(type >= Def.ItemBoxTypeSmashStart && type <= Def.ItemBoxTypeSmashEnd){
					if(!IsEquipSmash()){
						SetEquipSmashType(type.GetSmashType());
						isGet = true;
					}
				}else{
					switch(type){
					case ItemBoxType.AttackDrink:
					case ItemBoxType.DefenseDrink:
					case ItemBoxType.SpeedDrink:
						// A regular drink is refused while a StrongDrink is active.
						if(_drinkType != DrinkType.StrongDrink){
							UseDrink(type.GetDrinkType());
							isGet = true;
						}
						break;
					case ItemBoxType.Fish:
						UseFish();
						isGet = true;
						break;
					case ItemBoxType.Capsule:
						UseCapsule(type.GetCapsuleType());
						isGet = true;
						break;
					}
				}
				if(isGet){
					itemBox.Finish();
					Gm.sound.PlaySE(SE.ItemGet, transform.position);
				}
			}
		}
	}
	
	protected virtual void ItemExec()
	{
		// Capsule and drink timers only run on the result screen or while a battle is in progress.
		// At any other time these effects are paused.
		if(Gm.ctrl.GetGameMode() == GameMode.Result || (Gm.ctrl.GetGameMode() == GameMode.Battle && Gm.ctrl.GetGameModeState() == (int)BattleState.BattleNow)){
			CapsuleExec();
			DrinkExec();
		}
	}
	
	public virtual void UseHeart()
	{
		// AddLife caps the life count at _lifeMax.
		AddLife(1);
		FullRecoveryHp();
		Gm.generator.InstantiateParticle(ParticleType.Fish, transform.position, transform);
		Gm.sound.PlaySE(SE.Heart, transform.position);
	}
	
	public virtual void UseFish()
	{
		FullRecoveryHp();
		Gm.generator.InstantiateParticle(ParticleType.Fish, transform.position, transform);
		Gm.sound.PlaySE(SE.Recovery, transform.position);
	}
	
	public void UseDrink(DrinkType type, float durationTime)
	{
		if(type != DrinkType.None){
			// Picking up the same drink while its effect object exists only restarts the timer and
			// keeps the old duration. A different drink replaces the old one through RemoveDrink,
			// which also zeroes the timer.
			if(_drinkEffect && type == _drinkType){
				_drinkTimer = 0.0f;
			}else{
				RemoveDrink();
				GameObject obj = Gm.generator.InstantiateDrinkEffect(gameObject, type);
				if(obj){
					obj.transform.parent = transform;
					obj.transform.rotation = transform.rotation;
					_drinkEffect = obj;
					switch(type){
					case DrinkType.AttackDrink:
					case DrinkType.DefenseDrink:
					case DrinkType.SpeedDrink:
						obj.transform.localScale = new Vector3(2.0f, 0.5f, 2.0f);
						break;
					}
				}
				_drinkTimerMax = durationTime;
				_drinkType = type;
			}
			// A status message is shown only to the player and only for the three stat drinks. Any
			// other type returns without a message.
			if(IsPlayer()){
				StatusMessageType statusMessageType = StatusMessageType.None;
				switch(type){
				case DrinkType.AttackDrink: statusMessageType = StatusMessageType.AttackUp; break;
				case DrinkType.DefenseDrink: statusMessageType = StatusMessageType.DefenseUp; break;
				case DrinkType.SpeedDrink: statusMessageType = StatusMessageType.SpeedUp; break;
				default: return;
				}
				Gm.ctrl.StartStatusMessage(statusMessageType);
			}
		}
	}
	
	public virtual void UseDrink(DrinkType type)
	{
		UseDrink(type, Def.DrinkDurationTime);
	}
	
	public bool IsUseDrink()
	{
		if(_drinkType != DrinkType.None){
			return true;
		}
		return false;
	}
	
	public float GetDrinkTimer()
	{
		return _drinkTimer;
	}
	
	public DrinkType GetDrinkType()
	{
		return _drinkType;
	}
	
	public void RemoveDrink()
	{
		_drinkType = DrinkType.None;
		_drinkTimer = _drinkTimerMax = 0.0f;
		if(_drinkEffect){
			Destroy(_drinkEffect);
			_drinkEffect = null;
		}
	}
	
	protected void DrinkExec()
	{
		if(IsUseDrink()){
			_drinkTimer += Time.deltaTime;
			// With a zero duration the drink ends on the next counted step.
			if(_drinkTimer >= _drinkTimerMax){
				RemoveDrink();
			}
		}
	}
	
	public virtual void UseCapsule(CapsuleType type)
	{
		// Only Big has an effect. The mass is multiplied only when Big is not already active, so
		// picking up a second one does not stack mass. It does restart the grow phase from the
		// current scale.
		if(type == CapsuleType.Big){
			if(type != _capsuleType){
				SetMass(_mass * Def.CapsuleBigMulMass);
				Gm.sound.PlaySE(SE.Big, transform.position);
			}
			_capsuleType = type;
			_capsuleState = CapsuleState.Start;
			_capsuleTimer = 0.0f;
		}
	}
	
	public bool IsUseCapsule()
	{
		if(_capsuleType != CapsuleType.None){
			return true;
		}
		return false;
	}
	
	protected void RemoveCapsule()
	{
		// Restores the base size and mass that InitBaseStatus set.
		SetSize(_size);
		SetMass(_mass);
		_capsuleType = CapsuleType.None;
		_capsuleState = CapsuleState.None;
		_capsuleTimer = 0.0f;
	}
	
	protected void CapsuleScaleUp(float scaleMax, float durationTime)
	{
		// Uses the current x scale as the live size. Start grows the scale by Def.CapsuleAddNum
		// each step until the cap, Duration waits durationTime seconds, and End shrinks the scale
		// back to _size before RemoveCapsule.
		float scale = transform.localScale.x;
		float scaleBase = _size;
		float add = Def.CapsuleAddNum;
		scaleMax = Mathf.Min(scaleMax, Def.SizeMax);	// SetSize caps the scale at 3
		switch(_capsuleState){
		case CapsuleState.Start:
			if(scale < scaleMax){
				scale += add;
				if(scale > scaleMax){
					scale = scaleMax;
				}
				SetSize(scale);
			}else{
				_capsuleState = CapsuleState.Duration;
			}
			break;
		case CapsuleState.Duration:
			_capsuleTimer += Time.deltaTime;
			if(_capsuleTimer >= durationTime){
				_capsuleState = CapsuleState.End;
				Gm.sound.PlaySE(SE.Small, transform.position);
			}
			break;
		case CapsuleState.End:
			if(scale > scaleBase){
				scale -= add;
				if(scale < scaleBase){
					scale = scaleBase;
				}
				SetSize(scale);
			}else{
				RemoveCapsule();
			}
			break;
		}
	}
	
	protected virtual void CapsuleExec()
	{
		if(IsUseCapsule()){
			switch(_capsuleType){
			case CapsuleType.Big:
				// The target scale is the base size plus the Big bonus.
				CapsuleScaleUp(_size + Def.CapsuleBigScaleMax, Def.CapsuleBigDurationTime);
				break;
			}
		}
	}
	
	public void SetStiff(SmashType type, float timer)
	{
		// Shorter stiffness never cuts short a longer one. For example, with 0.4 s left a new 0.2
		// is ignored, while a new 0.5 replaces it.
		if(_stiffSmashType != SmashType.None && _stiffTimer > timer){ return; }
		_stiffSmashType = type;
		_stiffTimer = timer;
		// The star only appears for durations longer than STIFF_TIME_BIG.
		if(_stiffTimer > STIFF_TIME_BIG){
			_star.Show();
		}
	}
	
	public bool IsStiff()
	{
		if(_stiffSmashType != SmashType.None){
			return true;
		}
		return false;
	}
	
	public SmashType GetStiffSmashType()
	{
		return _stiffSmashType;
	}
	
	public void EndStiff()
	{
		if(_stiffSmashType != SmashType.None){
			_stiffSmashType = SmashType.None;
			_stiffTimer = 0.0f;
			_star.Hide();
		}
	}
	
	public void StiffExec()
	{
		if(IsStiff()){
			_stiffTimer -= Time.deltaTime;
			if(_stiffTimer <= 0.0f){
				EndStiff();
			}
			// Headbutt stiffness spins the character 10 degrees around y on each step it remains
			// stiff.
			if(_stiffSmashType == SmashType.Headbutt){
				transform.Rotate(new Vector3(0.0f, 10.0f, 0.0f));
			}
		}
	}
	
	protected bool IsOnMine()
	{
		if(_onMine){
			return true;
		}
		return false;
	}
	
	public void SetIce(GameObject iceObj, float freezeTime)
	{
		// Any previous ice is dropped silently and its timer reset. If iceObj is null, the
		// character is not frozen, but its animation is still stopped.
		RemoveIce(false);
		if(iceObj){
			iceObj.transform.parent = transform;
			iceObj.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
			_iceObj = iceObj;
			_iceTimerMax = freezeTime;
		}
		StopAnimation();
	}
	
	public bool IsIce()
	{
		if(_iceObj){
			return true;
		}
		return false;
	}
	
	public void RemoveIce(bool isParticle)
	{
		if(_iceObj){
			Destroy(_iceObj);
			_iceObj = null;
			if(isParticle){
				Gm.generator.InstantiateParticle(ParticleType.Decompression, transform.position);
				Gm.sound.PlaySE(SE.Water, transform.position);
			}
		}
		// The timer is reset even when there was no ice.
		_iceTimer = 0.0f;
	}
	
	public bool IsWait()
	{
		if(!IsAlive() || IsSmashWait() || IsIce() || IsStiff()){
			return true;
		}
		return false;
	}
	
	public bool IsCanUseSmash(SmashType type)
	{
		// Needs no active smash, the Alive or Revival state, no smash wait and no ice. Standing on
		// ground or a danger zone allows any type except Mine while on a mine. Wing is also
		// allowed when tipped over or airborne.
		if(!_smash && IsAlive() && !IsSmashWait() && !IsIce()){
			if(IsStand()){
				if(IsOnGround() || IsOnDengerZone()){
					if(type == SmashType.Mine && IsOnMine()){
						return false;
					}
					return true;
				}
			}
			if(type == SmashType.Wing){
				return true;
			}
		}
		return false;
	}
	
	public void UseSmash(SmashType smashType, SmashGrade smashGrade)
	{
		if(smashType != SmashType.None && IsCanUseSmash(smashType)){
			StopAnimation();
			// Using a smash clears any stiffness first. _smash stays set until the spawned object
			// is destroyed, and Unity's null check then makes IsUsingSmash false.
			EndStiff();
			GameObject obj = Gm.generator.InstantiateSmash(gameObject, smashType, smashGrade);
			if(obj){
				_smash = obj.GetComponent<Smash>();
			}
		}
	}
	
	public bool IsUsingSmash()
	{
		if(_smash){
			return true;
		}
		return false;
	}
	
	public SmashType GetUsingSmashType()
	{
		if(_smash){
			return _smash.GetSmashType();
		}
		return SmashType.None;
	}
	
	public bool IsSmashWait()
	{
		if(_smash){
			return _smash.IsSmashWait();
		}
		return false;
	}
	
	public void InitSkillSmashType(SmashGrade smashGrade)
	{
		SmashType smashType = SmashType.None;
		if(smashGrade != SmashGrade.None){
			// Types not listed here get no skill, even with a valid grade.
			switch(_characterType){
			case CharacterType.Penguin: smashType = SmashType.HeadSliding; break;
			case CharacterType.Seal: smashType = SmashType.Headbutt; break;
			case CharacterType.Turtle: smashType = SmashType.Hold; break;
			case CharacterType.Eskimo: smashType = SmashType.Fish; break;
			case CharacterType.Pirate: smashType = SmashType.Talon; break;
			case CharacterType.Wolf: smashType = SmashType.Howling; break;
			case CharacterType.Mammoth: smashType = SmashType.FootStep; break;
			case CharacterType.Ghost: smashType = SmashType.Transparent; break;
			case CharacterType.Zombie: smashType = SmashType.Hug; break;
			case CharacterType.WhiteBear: smashType = SmashType.Crow; break;
			}
		}
		SetSkillSmashType(smashType, smashGrade);
	}
	
	public void SetSkillSmashType(SmashType smashType, SmashGrade smashGrade)
	{
		_skillSmashType = smashType;
		_skillSmashGrade = smashGrade;
	}
	
	public SmashType GetSkillSmashType()
	{
		return _skillSmashType;
	}
	
	public SmashGrade GetSkillSmashGrade()
	{
		return _skillSmashGrade;
	}
	
	public void UseSmashSkill()
	{
		UseSmash(GetSkillSmashType(), GetSkillSmashGrade());
	}
	
	public virtual bool IsCanUseSmashSkill()
	{
		return IsCanUseSmash(GetSkillSmashType());
	}
	
	public virtual SmashType GetEquipSmashType()
	{
		return _equipSmashType;
	}
	
	protected void SetEquipSmashType(SmashType type)
	{
		// Changes are ignored while IsEnableGetItem is false, which includes the clearing done by
		// Reset. The value must fall between None (inclusive) and Max (exclusive).
		if(IsEnableGetItem() && type >= SmashType.None && type < SmashType.Max){
			_equipSmashType = type;
		}
	}
	
	public virtual bool IsCanUseEquipSmash()
	{
		return IsCanUseSmash(_equipSmashType);
	}
	
	public virtual void UseEquipSmash()
	{
		// The equipped smash is cleared after UseSmash, whether or not the smash object was
		// created.
		if(IsCanUseEquipSmash()){
			UseSmash(_equipSmashType, SmashGrade.Normal);
			SetEquipSmashType(SmashType.None);
		}
	}
	
	public virtual bool IsEquipSmash()
	{
		if(_equipSmashType != SmashType.None){
			return true;
		}
		return false;
	}
	
	public virtual void SetState(CharacterState state)
	{
		_state = state;
		_stateTimer = 0.0f;
	}
	
	public CharacterState GetState()
	{
		return _state;
	}
	
	protected void StartFallSea()
	{
		// Falling into the sea only starts in battle mode, for Alive or Revival characters with no
		// active smash.
		if(!IsUsingSmash() && Gm.ctrl.GetGameMode() == GameMode.Battle && IsAlive()){
			SetState(CharacterState.FallSea);
		}
	}
	
	protected virtual void StartDrown()
	{
		// Revival characters do not drown here. The state change to Drown at the end makes later
		// calls do nothing.
		if(GetState() == CharacterState.Alive || GetState() == CharacterState.FallSea){
			RemoveIce(true);
			RemoveDrink();
			transform.eulerAngles = Vector3.zero;
			if(!IsPlayer()){
				// A non-player clears the lock-on only if it was the locked target. The player
				// always clears it.
				if(Gm.ctrl.GetLockOnObj() == gameObject){
					Gm.ctrl.ResetLockOnObj();
				}
			}else{
				Gm.ctrl.ResetLockOnObj();
			}
			Gm.generator.InstantiateParticle(ParticleType.WaterSprayCharacter, transform.position);
			GameObject drown = Gm.generator.InstantiateParticle(ParticleType.Drown, transform.position);
			if(drown){
				drown.transform.parent = transform;
				_particleDrown = drown;
			}
			// With the sub camera shown, the splash sound plays at the sound manager's position
			// instead of the character's.
			if(Gm.ctrl.IsShowSubCamera()){
				Gm.sound.PlaySE(SE.FallSea, Gm.sound.GetPosition());
			}else{
				Gm.sound.PlaySE(SE.FallSea, transform.position);
			}
			PlayAnimation(AnimationNo.Drown, true);
			SetState(CharacterState.Drown);
		}
	}
	
	protected virtual void FinishDrown()
	{
	}
	
	public bool IsAlive()
	{
		if(GetState() == CharacterState.Alive || GetState() == CharacterState.Revival){
			return true;
		}
		return false;
	}
	
	protected virtual void Death()
	{
	}

	public void Revival()
	{
		Reset();
		// Revival always resets the character. Only the Sns edition then marks it Revival instead
		// of leaving it Alive.
		if(Gm.ctrl.GetEdition() == Edition.Sns){
			SetState(CharacterState.Revival);
		}
	}
	
	public void InitBaseStatus(float speed, float mass, float size, float friction)
	{
		// Inputs are percentages of the Def base values. For example, size 150 gives 1.5 ×
		// Def.SizeBase.
		_speed = Def.SpeedBase * speed * 0.01f;
		_mass = Def.MassBase * mass * 0.01f;
		_size = Def.SizeBase * size * 0.01f;
		_friction = Def.FrictionBase * friction * 0.01f;
		SetSize(_size);
		SetMass(_mass);
		InitLife(1);
	}
	
	public virtual float GetAttack()
	{
		return _attack;
	}
	
	public virtual float GetDefense()
	{
		return _defense;
	}
	
	public virtual float GetSpeed()
	{
		return _speed;
	}
	
	public void InitLife(int life)
	{
		// Only a life from 1 to Def.LifeMax (1) is accepted; other values leave life unchanged.
		if(life > 0 && life <= Def.LifeMax){
			_life = life;
			_lifeMax = life;
		}
	}
	
	public int GetLife()
	{
		return _life;
	}
	
	public int GetLifeMax()
	{
		return _lifeMax;
	}
	
	public void AddLife(int num)
	{
		// The result is capped at _lifeMax, the value set by InitLife.
		_life += num;
		if(_life > _lifeMax){
			_life = _lifeMax;
		}
	}
	
	public void RemoveLife(int num)
	{
		_life -= num;
		// Life never drops below zero, so IsLifeLost's exact zero check matches every overdraw.
		if(_life < 0){
			_life = 0;
		}
	}
	
	public bool IsLifeLost()
	{
		if(_life == 0){
			return true;
		}
		return false;
	}
	
	public virtual HpState CheckHpState()
	{
		return HpState.High;
	}
	
	protected void UpdateHpState()
	{
		// Material changes only happen when the state computed by the subclass actually differs
		// from the current one.
		if(_HpState != CheckHpState()){
			SetHpState(CheckHpState());
		}
	}
	
	public HpState GetHpState()
	{
		return _HpState;
	}
	
	public void SetHpState(HpState state)
	{
		_HpState = state;
		SetCharacterMaterial();
	}
	
	protected virtual float GetHpCorrectDefense()
	{
		return 1.0f;
	}
	
	protected virtual float GetHpCorrectSpeed()
	{
		return 1.0f;
	}
	
	public void InitHp(float hpMax)
	{
		// A negative max counts as zero. Hp is then filled to the max.
		if(hpMax < 0.0f){
			hpMax = 0.0f;
		}
		_HpMax = hpMax;
		FullRecoveryHp();
	}
	
	public float GetHpMax()
	{
		return _HpMax;
	}
	
	public float GetHp()
	{
		return _Hp;
	}
	
	public bool IsHpFull()
	{
		if(_Hp == _HpMax){
			return true;
		}
		return false;
	}
	
	public void SetHp(float num)
	{
		float hpMax = GetHpMax();
		// The value is clamped to the range 0 to the max. For example, with a max of 100,
		// SetHp(130) stores 100 and SetHp(-5) stores 0. Unchanged values skip the HP state update.
		if(num < 0.0f){
			num = 0.0f;
		}else{
			if(num > hpMax){
				num = hpMax;
			}
		}
		if(_Hp != num){
			_Hp = num;
			UpdateHpState();
		}
	}
	
	public void AddHp(float num)
	{
		SetHp(_Hp + num);
	}
	
	public void RemoveHp(float num)
	{
		SetHp(_Hp - num);
	}
	
	public void FullRecoveryHp()
	{
		SetHp(_HpMax);
	}
}
