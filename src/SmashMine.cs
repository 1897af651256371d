/*
 * A placed mine that explodes on the first trigger contact with an effective character or with any
 * obstacle. Bomb spawns the blast particles and sound, pushes the touched object away from the
 * mine, and then ends the smash. Characters also receive stiffness, last-contact credit and smash
 * damage; obstacles only get the push. SetMaterial colours the model by the owner's group, or uses
 * a shared material for the Super grade, and does nothing until InitModel has found the model
 * child.
 */
using UnityEngine;

/// <summary>
/// 地雷クラス
/// </summary>
public class SmashMine : Smash
{
	/// <summary>
	/// One material per group; SetMaterial picks among these for the normal grade.
	/// </summary>
	public Material _materialBlue;
	public Material _materialRed;
	public Material _materialYellow;
	public Material _materialGreen;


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
	/// Use this for initialization
	/// </summary>
	void Start ()
	{
	}

	/// <summary>
	/// トリガーに衝突した時.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		string tag = other.tag;
		if ( "Character" == tag ) {
			// Non-effective characters can pass over the mine without setting it off, while any
			// obstacle sets it off.
			if ( IsEffectiveSmash(other.gameObject) ) {
				// キャラなら、 ブローエフェクト生成.
				Bomb(other.gameObject);
			}
		} else if ( "Obstacle" == tag ) {
			// 障害物なら、 ブローエフェクト生成.
			Bomb(other.gameObject);
		}
	}

	/// <summary>
	/// マテリアル設定.
	/// </summary>
	public void SetMaterial(GroupType groupType)
	{
		if ( _model ) {
			Material material;
			// The Super grade ignores the group colour and uses the generator's material.
			if ( _smashGrade == SmashGrade.Super ) {
				material = Gm.generator.GetMaterial(MaterialType.SuperMine);
			}else {
				switch ( groupType ) {
				case GroupType.Blue:   material = _materialBlue;   break;
				case GroupType.Red:    material = _materialRed;    break;
				case GroupType.Yellow: material = _materialYellow; break;
				case GroupType.Green:  material = _materialGreen;  break;
				// An unlisted group leaves the current material unchanged.
				default: return;
				}
			}

			Transform body = ModelTypeExt.GetBody(ModelType.Mine, _model);
			if ( body ) {
				body.renderer.material = material;
			}
		}
	}
	
	//============================================================================
	// private関数.
	//============================================================================
	/// <summary>
	/// 爆発.
	/// </summary>
	private void Bomb (GameObject target)
	{
		if ( target ) {
			// 爆発パーティクル生成.
			CreateSmashParticle(transform.position);

			// 爆発音.
			Gm.sound.PlaySE(SE.Explosion, transform.position);

			// 地雷と接触した相手を吹き飛ばす.
			if ( "Character" == target.tag ) {
				// Only the object that set off the mine is pushed; nothing else nearby is affected
				// here.
				BlowOffTarget(target);
			} else if ( "Obstacle" == target.tag ) {
				BlowOffObstacle(target);
			}

			// 自身を消す.
			FinishSmash();
		}
	}

	/// <summary>
	/// パーティクル生成.
	/// </summary>
	protected override void CreateSmashParticle (Vector3 position)
	{
		Gm.generator.InstantiateParticle(ParticleType.Bomber, position);

		if ( _smashGrade == SmashGrade.Super ) {
			Gm.generator.InstantiateParticle(ParticleType.SuperBomber, position);
		}
	}

	/// <summary>
	/// ブローアウト
	/// </summary>
	private void BlowOffObject(GameObject target, float power)
	{
		if ( target && !target.rigidbody.isKinematic ) {
			// 自分からの位置と高さ、速度.
			Vector3 forward = (target.transform.position - transform.position).normalized;
			// The direction runs from the mine to the target, and the lift is three times the
			// power. For power 2 and a target straight along +x, this gives (2, 6, 0). Since the
			// direction was normalised with its height included, a target at a different height
			// gets a smaller horizontal push.
			Vector3 velocity = new Vector3(forward.x*power, 3.0f*power, forward.z*power);

			// For example, (2, 6, 0) becomes (2.4, 7.2, 0).
			if ( Gm.ctrl.GetEdition() == Edition.Suv ) {
				// The Suv edition's blast is 1.2 times as strong.
				velocity *= 1.2f;
			}

			// ブローアウト.
			target.rigidbody.AddForce(velocity, ForceMode.Impulse);
			// The same vector is applied as torque, so a stronger push also spins the object
			// harder.
			target.rigidbody.AddTorque(velocity, ForceMode.Impulse);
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
	/// モデル初期化.
	/// 子オブジェクトの検索は、ロードが完了しないとやる前にやっても見つからないので、ここでおこなう
	/// </summary>
	protected override void InitModel ()
	{
		Transform trans = transform.FindChild("3d_mine");
		if ( trans ) {
			_model = trans.gameObject;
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
		base.InitSmash(characterObj, smashType, smashGrade);
	}
}
