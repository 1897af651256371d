using UnityEngine;

/// <summary>
/// プレイヤースポナー
/// </summary>
public class RespawnPlayer : MonoBehaviour
{
	/// <summary>グループ種類</summary>
	protected GroupType		_groupType = GroupType.Blue;



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public RespawnPlayer() { }



	/// <summary>
	/// [実行開始]初期化
	/// </summary>
	protected void Awake()
	{
		//プレイヤー情報にユーザーのプレイヤー生成
		this.CreateCharacterObj( Gm.ctrl.GetPlayerCharacterId(), Gm.sns.GetLv() );
	}

	/// <summary>
	/// [実行開始]オブジェクト作成
	/// </summary>
	protected void Start() { }

	/// <summary>
	/// [フレーム更新]
	/// </summary>
	protected void Update() { }



	/// <summary>
	/// 初期設定
	/// </summary>
	/// <param name="groupType">グループタイプ</param>
	public void Setting( GroupType groupType )
	{
		// Setting must be called before Awake to take effect; Awake creates the player at once
		// with Blue as the default group.
		_groupType = groupType;
	}



	/// <summary>
	/// プレイヤー機体作成
	/// </summary>
	/// <param name="characterId">キャラクターID</param>
	/// <param name="lv">レベル</param>
	/// <returns>成否</returns>
	protected bool CreateCharacterObj( int characterId, int lv )
	{
		//Generatorクラスにキャラクター生成をまかせる
		GameObject obj = Gm.generator.InstantiateCharacterObj(transform.position);

		if ( obj )
		{
			//作ったオブジェに親を教える
			obj.transform.parent = transform;

			//Snsクラスにキャラ処理をまかせる
			CharacterSns tmpCharacter = Gm.sns.CreateCharacter( characterId, obj, _groupType, lv );
			// Controller is added only when the character was created, so a failed creation leaves
			// an uncontrolled object under this spawner.
			if ( tmpCharacter )
			{
				//プレイヤーキャラクター設定
				tmpCharacter.SetAttribute( CharacterAttribute.Player );

				//プレイヤー機体操作クラスを登録する
				PlayerController		playerController = obj.AddComponent<PlayerController>();
				//登録したコントローラーに機体(プレイヤーの)オブジェクトを登録
				playerController.SetCharacterObj(obj);

				return true;
			}
		}
		// False when the object or the character could not be made; Awake ignores the result.
		return false;
	}
}
