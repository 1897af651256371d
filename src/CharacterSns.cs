using UnityEngine;

/// <summary>
/// Character of the Sns edition: figures from the character table raised by the level, the bump and
/// smash rules, the player's powerups, the HP states, the sea and death states, and the Sns capsule
/// and drink.
/// </summary>
public class CharacterSns : Character
{
	protected const float LvCorrect = 0.01f;
	protected const float PowerupCorrect = 0.1f;
	protected const float DrinkCorrect = 1.5f;
	protected const float SpeedPoisonCorrect = 0.5f;
	protected const float StrongDrinkTime = 60.0f;

	public CharacterData _characterData;
	protected float _smashAttack;
	protected float _smashDefense;

	/// <summary>
	/// Called by GameSns.CreateCharacter right after the component is added.
	/// </summary>
	public void InitSns(GroupType groupType, int characterId, CharacterData characterData, int lv)
	{
		_characterData = characterData;
		InitCharacter(groupType, characterId);
		InitBaseStatus(characterData.speed, characterData.mass, characterData.size, characterData.friction);
		InitHp(characterData.HpMax);
		InitSkillSmashType(characterData.skillSmashGrade);
		// Each level above 1 adds 1% to attack and defense.
		float lvCorrect = 1.0f + (lv - 1) * LvCorrect;
		_attack = characterData.attack * lvCorrect;
		_defense = characterData.defense * lvCorrect;
		_smashAttack = characterData.smashAttack * lvCorrect;
		_smashDefense = characterData.smashDefense * lvCorrect;
		_enableGetItem = characterData.enableGetItem;
	}

	/// <summary>
	/// The type comes from the table, since ids such as 71 (DaemonBear) are no CharacterType.
	/// </summary>
	protected override void SetCharacterType(int characterId)
	{
		_characterType = _characterData.characterType;
		_characterId = characterId;
	}

	public override int GetCharacterTextureNo()
	{
		return _characterData.textureNo;
	}

	protected override void Execute()
	{
		_stateTimer += Time.deltaTime;
		switch(GetState()){
		case CharacterState.Alive:
			base.Execute();
			break;
		case CharacterState.FallSea:
			if(_stateTimer >= FALLSEA_TIMER_MAX){
				StartDrown();
			}
			break;
		case CharacterState.Drown:
			if(_stateTimer >= DROWN_TIMER_MAX){
				FinishDrown();
			}
			break;
		case CharacterState.Revival:
			base.Execute();
			if(_stateTimer >= REVIVAL_TIMER_MAX){
				SetState(CharacterState.Alive);
			}
			break;
		case CharacterState.Death:
			// The player's object stays for the result.
			if(_stateTimer >= DEATH_TIMER_MAX && !IsPlayer()){
				Destroy(gameObject);
			}
			break;
		}
	}

	protected override void FinishDrown()
	{
		RemoveLife(1);
		if(IsLifeLost()){
			Death();
		}else{
			Revival();
			FullRecoveryHp();
		}
	}

	/// <summary>
	/// An enemy of the player gives its experience to the player if the player finished it, and
	/// drops its coins through the stage's coin spawner.
	/// </summary>
	protected override void Death()
	{
		SetState(CharacterState.Death);
		if(IsEnemy(Gm.ctrl.GetPlayerObj())){
			// The player gains the experience of a rival it finished.
			if(_lastContactCharacter && _lastContactCharacter.IsPlayer()){
				Gm.sns.AddExp(_characterData.exp);
			}
			GameObject obj = GameObject.Find("RespawnCoin");
			if(obj){
				RespawnCoin respawnCoin = obj.GetComponent<RespawnCoin>();
				for(int i = 0; i < _characterData.coin; i++){
					respawnCoin.Respawn();
				}
			}
		}
	}

	/// <summary>
	/// Push away from the contact, scaled by attack against the target's defense.
	/// </summary>
	protected override Vector3 GetBlowOffForce(GameObject target, Vector3 relativeVelocity)
	{
		Character chara = target.GetComponent<Character>();
		return GetBaseForce(relativeVelocity, BaseForceCorrect * GetStatusMagnification(chara.GetDefense()));
	}

	/// <summary>
	/// A strong bump takes the attack, scaled by attack against the target's defense.
	/// </summary>
	protected override void AddDamageTarget(GameObject target)
	{
		Character chara = target.GetComponent<Character>();
		chara.RemoveHp(GetAttack() * GetStatusMagnification(chara.GetDefense()));
	}

	public override void AddSmashDamage(GameObject target, SmashType smashType, SmashGrade smashGrade)
	{
		CharacterSns chara = target.GetComponent<CharacterSns>();
		if(chara){
			chara.RemoveHp(smashType.GetDamage(smashGrade) * GetSmashCorrect(smashType, chara.GetSmashDefense()));
		}
	}

	/// <summary>
	/// Smash attack of this kind against the target's smash defense; zero or negative counts as 1.
	/// </summary>
	public float GetSmashCorrect(SmashType smashType, float targetSmashDefense)
	{
		float attack = GetSmashAttack(smashType);
		if(attack <= 0.0f){ attack = 1.0f; }
		if(targetSmashDefense <= 0.0f){ targetSmashDefense = 1.0f; }
		return attack / targetSmashDefense;
	}

	protected float GetSmashAttack(SmashType smashType)
	{
		float attack = _smashAttack * GetDrinkCorrect(DrinkType.AttackDrink);
		foreach(InventoryItemType item in InventoryType.Powerup.GetItemList()){
			if(item.GetSmashType() != SmashType.None && item.GetSmashType() == smashType){
				attack *= GetPowerupCorrect(item);
			}
		}
		return attack;
	}

	public float GetSmashDefense()
	{
		return _smashDefense * GetPowerupCorrect(InventoryItemType.PowerupDefense) * GetHpCorrectDefense() * GetDrinkCorrect(DrinkType.DefenseDrink);
	}

	public override float GetAttack()
	{
		return _attack * GetPowerupCorrect(InventoryItemType.PowerupAttack) * GetDrinkCorrect(DrinkType.AttackDrink);
	}

	public override float GetDefense()
	{
		return _defense * GetPowerupCorrect(InventoryItemType.PowerupDefense) * GetHpCorrectDefense() * GetDrinkCorrect(DrinkType.DefenseDrink);
	}

	public override float GetSpeed()
	{
		float speed = _speed * GetHpCorrectSpeed() * GetDrinkCorrect(DrinkType.SpeedDrink);
		if(_drinkType == DrinkType.SpeedPoison){
			speed *= SpeedPoisonCorrect;
		}
		return speed;
	}

	/// <summary>
	/// Each powerup the player holds adds 10%; other characters get none.
	/// </summary>
	protected float GetPowerupCorrect(InventoryItemType type)
	{
		if(IsPlayer()){
			return 1.0f + Gm.sns.GetInventoryItemNum(type) * PowerupCorrect;
		}
		return 1.0f;
	}

	/// <summary>
	/// The drink of this kind, or a StrongDrink, adds 50%.
	/// </summary>
	protected float GetDrinkCorrect(DrinkType type)
	{
		if(_drinkType == type || _drinkType == DrinkType.StrongDrink){
			return DrinkCorrect;
		}
		return 1.0f;
	}

	/// <summary>
	/// High above two thirds of HP left, Middle above one third, else Low.
	/// </summary>
	public override HpState CheckHpState()
	{
		float rate = _Hp / _HpMax;
		if(rate > 2.0f / 3.0f){
			return HpState.High;
		}else if(rate > 1.0f / 3.0f){
			return HpState.Middle;
		}
		return HpState.Low;
	}

	protected override float GetHpCorrectDefense()
	{
		return GetHpCorrect();
	}

	protected override float GetHpCorrectSpeed()
	{
		return GetHpCorrect();
	}

	/// <summary>
	/// 1 at High, 0.75 at Middle, 0.5 at Low.
	/// </summary>
	protected float GetHpCorrect()
	{
		switch(GetHpState()){
		case HpState.Middle: return 0.75f;
		case HpState.Low: return 0.5f;
		}
		return 1.0f;
	}

	public override void UseCapsule(CapsuleType type)
	{
		float mulMass;
		switch(type){
		case CapsuleType.Big: mulMass = SnsDef.CapsuleBigMulMass; break;
		case CapsuleType.SuperBig: mulMass = SnsDef.CapsuleSuperBigMulMass; break;
		default: return;
		}
		// A Big capsule does not cut a SuperBig one short.
		if(_capsuleType == CapsuleType.SuperBig && type == CapsuleType.Big){ return; }
		if(type != _capsuleType){
			SetMass(_mass * mulMass);
			Gm.sound.PlaySE(SE.Big, transform.position);
		}
		_capsuleType = type;
		_capsuleState = CapsuleState.Start;
		_capsuleTimer = 0.0f;
	}

	protected override void CapsuleExec()
	{
		if(IsUseCapsule()){
			switch(_capsuleType){
			case CapsuleType.Big:
				CapsuleScaleUp(_size + SnsDef.CapsuleBigScaleMax, SnsDef.CapsuleBigDurationTime);
				break;
			case CapsuleType.SuperBig:
				CapsuleScaleUp(_size + SnsDef.CapsuleSuperBigScaleMax, SnsDef.CapsuleSuperBigDurationTime);
				break;
			}
		}
	}

	public override void UseDrink(DrinkType type)
	{
		if(type == DrinkType.StrongDrink){
			UseDrink(type, StrongDrinkTime);
		}else{
			base.UseDrink(type);
		}
	}
}
