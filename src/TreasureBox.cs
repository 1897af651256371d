/*
 * Runs a treasure box in two modes: InitStageTreasure gives it physics and a pickup trigger so the
 * player collects it for score, while InitEventTreasure fills it with a display model that
 * EventOpen reveals. Awake starts the box on its close animation in either mode.
 */
using UnityEngine;

public class TreasureBox : MonoBehaviour
{
	protected GameObject _modelInBox;				// 宝箱の中の物（エフェクトアイテム）
	protected int _treasureNo;						// 宝箱No（ステージ用）
	
	void Awake()
	{
		gameObject.animation.Play("close");
	}

	void FixedUpdate()
	{

	}

	/// <summary>
	/// コリジョン（衝突）イベント
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag == "Ground" && rigidbody)
		{
			// Freezing the body on landing keeps the heavy box still once it reaches the ground.
			rigidbody.isKinematic = true;
		}
	}

	/// <summary>
	/// コリジョン（接触）イベント
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "Character")
		{
			StageGet(other.gameObject.GetComponent<CharacterSns>());
		}
	}


	/// <summary>
	/// ステージ用の初期化
	/// </summary>
	public void InitStageTreasure(int treasure_no)
	{	
		// The box collider handles landing, and the separate radius-1 trigger sphere below is what
		// OnTriggerStay uses for pickup.
		gameObject.AddComponent<BoxCollider>();
		gameObject.AddComponent<Rigidbody>();
		rigidbody.mass = 1000.0f;
		rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;

		SphereCollider sphere = gameObject.AddComponent<SphereCollider>();
		if(sphere)
		{
			sphere.radius = 1.0f;
			sphere.isTrigger = true;
		}
		_treasureNo = treasure_no;
	}

	/// <summary>
	/// ゲット
	/// </summary>
	protected void StageGet(CharacterSns character)
	{
		// Only the player collects the box; it is destroyed after the recording, the effects and
		// the 10000-point bonus.
		if(character && character.IsPlayer())
		{
			// リザルトテーブルに記録
			Gm.sns.SetTreasureItem(_treasureNo);

			// SE
			Gm.sound.PlaySE(SE.StarExcellent, transform.position);
            
			// エフェクト
			Gm.generator.InstantiateParticle(ParticleType.Treasure, transform.position);

            // ステータスメッセージ
            Gm.ctrl.StartStatusMessage(StatusMessageType.Treasure);

            // スコア
            Gm.ctrl.AddScore(10000);

			Destroy(gameObject);		// 自分を削除
		}
	}



	/// <summary>
	/// イベント用の初期化
	/// </summary>
	public void InitEventTreasure(InventoryItemType type)
	{
		// アイテム
		ModelType modelType = type.GetModelType();
		MaterialType materialType = type.GetMaterialType();

		if(modelType != ModelType.None)
		{
			_modelInBox = Gm.generator.InstantiateModel(modelType, transform.position, transform.eulerAngles);
			if(_modelInBox)
			{
				_modelInBox.transform.parent = transform;

				// Without a material type, the model keeps the material it was instantiated with.
				if(materialType != MaterialType.None)
				{
					Transform body = modelType.GetBody(_modelInBox);
					if(body)
					{
						body.renderer.material = Gm.generator.GetMaterial(materialType);
					}
				}

				// Holds the item in its closed pose until EventOpen plays treasure_open.
				_modelInBox.animation.Play("treasure_close");
			}
		}
	}

	/// <summary>
	/// イベント用Open演出
	/// </summary>
	public void EventOpen()
	{
		gameObject.animation.Play("open");
		
		if(_modelInBox)
		{
			_modelInBox.animation.Play("treasure_open");
		}
	}
}
