/*
 * A throw wrapper. InitSmash immediately spawns the real projectile smash as a child, aims it at
 * the nearest target within 8 units or straight ahead, and launches it with the character's
 * velocity plus an impulse. The wrapper itself is initialised with no type or grade. It stays in
 * its duration state until the child object is gone; then a 0.3-second recovery runs, and
 * FinishSmash returns the character to idle. While the projectile is in flight, the player's
 * camera tilts and drifts toward it.
 */
using UnityEngine;

/// <summary>
/// 投げクラス
/// </summary>
public class SmashThrow : Smash
{
	// ステートごとの時間
	protected const float DurationTime   = 0.0f; // スマッシュ持続
	protected const float EndStiffTime   = 0.3f; // スマッシュ後硬直

	/// <summary>
	/// The thrown smash. It tests false once destroyed, and that is what ends the duration.
	/// </summary>
	private GameObject _childObj;

	// ターゲット検索距離.
	private const float SEARCH_TARGET_DISTANCE = 8f;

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
	void Update ()
	{
		if ( _character.IsPlayer() ) {
			// メインカメラ更新.
			UpdateCamera();
		}
		
		_timer += Time.deltaTime;

		// ステートの時間を超えた時の処理.
		if ( _timer >= _timerMax ) {
			// DurationTime is 0, so the limit is passed on the first Update, and the duration
			// state then simply polls the child each frame.
			switch ( _state ) {
			case SmashState.Duration:
				// 子オブジェクト(投げたオブジェクト)が無くなったら、持続終了.
				if ( !IsExistChildObj() ) {
					FinishDuration(); // スマッシュ持続終了
				}
				break;
			case SmashState.EndStiff: FinishSmash(); break; // スマッシュ終了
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
	/// 子供が生存しているかどうか
	/// </summary>
	private bool IsExistChildObj ()
	{
		// Relies on Unity's object truth test, which is false for a destroyed object as well as
		// for null.
		if ( _childObj ) return true;
		return false;
	}

	/// <summary>
	/// 自身の持続中のカメラの処理
	/// </summary>
	protected override void UpdateCamera ()
	{
		if ( _state == SmashState.Duration ) {
			// 自身の持続中のカメラに向ける.
			Vector3 dis = MainCameraController.CharacterTraceCameraDistance;
			Vector3 newpos = _characterObj.transform.position + dis;
			Vector3 rotation = new Vector3(45.0f, 0.0f, 0.0f);
			// Pitch starts at 45 degrees and drops 30 per second, reaching 0 after 1.5 seconds.
			rotation.x -= _timer*30.0f;
			if ( rotation.x < 0.0f ) rotation.x = 0.0f;
			if ( IsExistChildObj() ) {
				// Pulls the camera toward the projectile: x by 0.3 of the gap (EndStiffTime), z by
				// half of it, while it sinks 3 units and moves forward 2 units per second.
				float xpos = (_characterObj.transform.position.x - _childObj.transform.position.x) * EndStiffTime;
				float zpos = (_characterObj.transform.position.z - _childObj.transform.position.z) * 0.5f;
				newpos -= new Vector3(xpos, _timer*3.0f, zpos - _timer*2.0f);
			}
			
			Gm.mainCamera.SetPosition(newpos);
			Gm.mainCamera.SetRotation(rotation);
		} else {
			return;
		}
	}

	//============================================================================
	// publicメンバ関数.
	//============================================================================
	/// <summary>
	/// スマッシュ終了
	/// </summary>
	public override void FinishSmash ()
	{
		_character.PlayIdleAnimation();

		// Clears the smash wait flag as the throw ends.
		SetSmashWait(false);
	
		base.FinishSmash();
	}

	/// <summary>
	/// 投げ開始.
	/// </summary>
	protected void StartThrow (SmashType smashType, SmashGrade smashGrade)
	{
		float hrate; // キャラの向きとのベクトル角度補正値.
		Vector3 initSpeed;      // 投げる時の初速度.
		Vector3 throwPosOffset; // キャラのスケールから見た投げる物を出現させるpositionにたす値.

		// 最も近い相手を取得.
		Transform tchara = SearchTarget(SEARCH_TARGET_DISTANCE);

		// Only Bomber, Ice and Fish are thrown. Any other type returns with no child, sound or
		// animation, so the duration ends as soon as Update finds no child.
		switch ( smashType ) {
		case SmashType.Bomber:
			hrate = 0.5f;
			initSpeed = new Vector3(8.0f, 0.1f,8.0f);
			throwPosOffset = new Vector3(0.0f, 1.1f,0.0f); break;
		case SmashType.Ice:
			hrate = 0.5f;
			initSpeed = new Vector3(10.0f, 0.5f, 10.0f);
			throwPosOffset = new Vector3(0.0f, 1.1f,0.0f);
			break;
		case SmashType.Fish:
			hrate = 0.5f;
			initSpeed = new Vector3(8.0f, 0.5f, 8.0f);
			throwPosOffset = new Vector3(0.0f, 1.2f,0.0f);
			break;
		default:
			return;
		}

		Vector3 direction; // 投げる向き.
		if ( tchara && tchara.tag == "Character" ) {
			// 最も近くにキャラがいれば、そのキャラの方向を向く.
			direction = (tchara.position - _characterObj.transform.position).normalized;
		} else {
			// 近くに誰もいなければ、自分の前方向.
			direction = _characterObj.transform.TransformDirection(Vector3.forward);
		}
		// The vertical part is overwritten after normalising, so the aim is not unit length;
		// facing +x gives (1, 0.5, 0).
		direction.y = hrate;


		// ポジションをキャラの前に生成.
		Vector3 throwPosition = _characterObj.transform.position +
			new Vector3(throwPosOffset.x*_characterObj.transform.localScale.x,
			            throwPosOffset.y*_characterObj.transform.localScale.y,
			            throwPosOffset.z*_characterObj.transform.localScale.z);
		
		GameObject obj = Gm.generator.InstantiateSmashChild(throwPosition, smashType, smashGrade);
		if ( obj ) {
			// The child is parented to the wrapper, which keeps a reference to it in _childObj for
			// the duration check.
			obj.transform.parent = transform;
			
			Smash smash = obj.GetComponent<Smash>();
			if ( smash ) {
				smash.InitSmash(_characterObj, smashType, smashGrade);
			}
			_childObj = obj;

			// キャラの方向に物質の初期速度
			Vector3 force = obj.rigidbody.mass * new Vector3(direction.x*initSpeed.x, direction.y*initSpeed.y, direction.z*initSpeed.z);
			// キャラの移動速度と投げた物の移動速度を加算して投げる.
			obj.rigidbody.velocity = _characterObj.rigidbody.velocity;
			// The impulse is mass times the per-axis speed, so the added velocity does not depend
			// on mass. For Ice aimed at (1, 0.5, 0), it adds (10, 0.25, 0) on top of the
			// character's velocity.
			obj.rigidbody.AddForce(force, ForceMode.Impulse);
		}

		Gm.sound.PlaySE(SE.Throw, transform.position);

		// キャラを投げモーションに.
		_character.PlayAnimation(AnimationNo.Throw);
	}

	/// <summary>
	/// 初期化.
	/// </summary>
	public override void InitSmash (GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if ( characterObj ) {
			// 初期化.
			base.InitSmash(characterObj, SmashType.None, SmashGrade.None);
			
			// The throw happens before the timer starts, so a failed throw still enters the
			// duration state and finishes through the child check.
			StartThrow(smashType, smashGrade);
			
			StartTimer(SmashState.Duration, DurationTime);
		}
	}
}
