/*
 * A clinging smash that rides on its character. After a 1-second wind-up it opens a drain window,
 * and the first effective character whose trigger it enters is grabbed; an after-stiffness phase
 * then ends it. FixedUpdate advances _timer and dispatches on _state to FinishStartStiff,
 * FinishDuration and FinishSmash, and ends early if the owner dies or is frozen. _hugTarget is the
 * shared state: Hug sets it, FinishDuration uses it to decide whether the owner takes drain
 * damage, and FinishSmash uses it to unfreeze both bodies and heal the owner.
 */
using UnityEngine;

/// <summary>
/// しがみつきクラス
/// </summary>
public class SmashHug : Smash
{
	// ステートごとの時間
	protected const float StartStiffTime = 1.0f; // スマッシュ前硬直
	protected const float DurationTime   = 5.0f; // スマッシュ持続
	protected const float EndStiffTime   = 1.5f; // スマッシュ後硬直

	/// <summary>
	/// Stays null until Hug succeeds, so it decides between self-damage at the end of the window
	/// and healing at the end of the smash.
	/// </summary>
	protected GameObject _hugTarget; // 抱き着いたキャラ

	// エフェクト.
	protected GameObject _particleObj;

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
	/// 更新.
	/// </summary>
	void FixedUpdate ()
	{
		// Runs before the death check, so the player's camera is still updated on the step where
		// the smash ends early.
		if ( _character.IsPlayer() ) {
			// メインカメラ更新.
			UpdateCamera();
		}

		// 死んだら、終了.
		if ( !_character.IsAlive() || _character.IsIce() ) {
			// Ending here still goes through FinishSmash's release, so a grabbed target is made
			// non-kinematic again even if the owner dies mid-hug.
			FinishSmash();
			return;
		}

		_timer += Time.deltaTime;

		// ステートの時間を超えた時の処理.
		if ( _timer >= _timerMax ) {
			switch ( _state ) {
			case SmashState.StartStiff: FinishStartStiff(); break; // スマッシュ前硬直終了
			case SmashState.Duration:   FinishDuration();   break; // スマッシュ持続終了
			case SmashState.EndStiff:   FinishSmash();      break; // スマッシュ終了
			}
		}
	}

	/// <summary>
	/// トリガーに衝突した時.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		string tag = other.tag;
		switch ( tag ) {
		case "Character":
			// オブジェクトが、キャラクターなら、
			if ( _state == SmashState.Duration && IsEffectiveSmash(other.gameObject) ) {
				// 抱き着いているなら、
				Hug(other.gameObject);
			}
			break;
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
		// エフェクト追加.
		GameObject obj = Gm.generator.InstantiateParticle(ParticleType.HugDrain, transform.position);
		if ( obj ) {
			// Parents the effect to the character (this object's parent after InitSmash), so the
			// drain effect follows the character.
			obj.transform.parent = transform.parent;
			_particleObj = obj;
		}

		SetSmashWait(false);

		// スマッシュ持続開始.
		StartTimer(SmashState.Duration, GetSmashTime(DurationTime));
	}

	/// <summary>
	/// スマッシュ持続終了.
	/// </summary>
	protected void FinishDuration ()
	{
		// エフェクト削除.
		Destroy(_particleObj);

		SetSmashWait(true);

		// This is reached both when the window simply runs out and from Hug. Only the run-out path
		// has no target, so a missed grab costs the owner the drain damage for this smash type.
		if ( !_hugTarget ) {
			// 抱き着いた相手がいないなら、キャラ自身がダメージを受ける.
			_character.PlayAnimation(AnimationNo.Panic);
			_character.RemoveHp(SmashTypeExt.GetDrainDamage(_smashType));
		}

		// スマッシュ後硬直
		StartTimer(SmashState.EndStiff, EndStiffTime);
	}

	/// <summary>
	/// パーティクル生成.
	/// </summary>
	protected override void CreateSmashParticle (Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Hug, position);
	}

	//============================================================================
	// private関数.
	//============================================================================
	/// <summary>
	/// しがみつく.
	/// </summary>
	protected void Hug (GameObject target)
	{
		// Kinematic bodies are skipped. Holding a character makes it kinematic, so a character
		// already held by another hug cannot be grabbed again.
		if ( target && !target.rigidbody.isKinematic ) {
			Character character = target.GetComponent<Character>();
			if ( character && !character.IsUsingSmash() ) {
				// しがみつき追加.
				_hugTarget = target;

				// Closes the drain window before the bodies are frozen. Because _hugTarget is
				// already set, the owner takes no self-damage and the 1.5-second after-stiffness
				// starts, which becomes the hold time.
				FinishDuration();

				_character.InitVelocity();
				_characterObj.rigidbody.isKinematic = true;
				character.InitVelocity();
				target.rigidbody.isKinematic = true;

				// 方向　変更.
				_characterObj.transform.LookAt(target.transform.position);

				// _timerMax is read after FinishDuration has started the after-stiffness timer.
				character.SetStiff(GetSmashType(), _timerMax);
				_character.PlayAnimation(AnimationNo.Ennui, true);
				character.PlayAnimation(AnimationNo.Panic, true);

				// エフェクト生成.
				Gm.generator.InstantiateParticle(ParticleType.Hug, target.transform.position);

				// 効果音.
				Gm.sound.PlaySE(SE.ZombieSkill, transform.position);
			}
		}
	}

	/// <summary>
	/// スマッシュ 終了.
	/// </summary>
	public override void FinishSmash ()
	{
		// エフェクト削除 (a smash cut short in the drain window still holds it).
		Destroy(_particleObj);

		if ( _hugTarget ) {
			_hugTarget.rigidbody.isKinematic = false;
			_characterObj.rigidbody.isKinematic = false;

			// The owner is healed by an amount taken from the smash type and grade, and the held
			// target then takes the smash damage.
			float value = SmashTypeExt.GetDamage(_smashType, _smashGrade);
			_character.AddHp(value);
			AddSmashDamage(_hugTarget);

			// キャラが喰われるモーションを終了.
			_character.PlayIdleAnimation();
			// 宙に浮いている魚Effectを生成.
			Gm.generator.InstantiateParticle(ParticleType.Fish, transform.position);
			// 効果音.
			Gm.sound.PlaySE(SE.Recovery, transform.position);
		}

		base.FinishSmash();
	}

	//============================================================================
	// publicメンバ関数.
	//============================================================================
	/// <summary>
	/// 初期化.
	/// </summary>
	public override void InitSmash (GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		// A null character leaves the smash without parenting, animation, sound or timer.
		if ( characterObj ) {
			base.InitSmash(characterObj, smashType, smashGrade);

			// キャラにつける.
			transform.parent = characterObj.transform;
			// Copies the character's scale so this object, and its trigger, is sized like the
			// character.
			transform.localScale = characterObj.transform.localScale;

			// キャラAction開始.
			_character.PlayAnimation(AnimationNo.Skill);

			// 効果音.
			Gm.sound.PlaySE(SE.ZombieSkill, transform.position);

			// スマッシュ前硬直開始.
			StartTimer(SmashState.StartStiff, StartStiffTime);
		}
	}
}
