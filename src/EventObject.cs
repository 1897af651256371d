/*
 * Drives a placed scene object that can show either a character model or a treasure box. Awake
 * records its starting position for ResetPosition, the character methods work through a
 * CharacterModel component on the same GameObject, and the treasure methods keep the created box
 * in _model. CreateCharacter must run before ChangeCharacter or PlayCharacterAnimation, which do
 * nothing when no CharacterModel is attached.
 */
using UnityEngine;

public class EventObject : MonoBehaviour
{
	protected Vector3 _defaultPosition;				// 初期座標
	protected EventObjectType _eventObjectType;		// イベント種別
	protected GameObject _model;					// モデルオブジェクト
	
	void Awake()
	{
		// Taken in Awake so that ResetPosition and GetDefaultPosition report the position the
		// object had when it woke.
		_defaultPosition = transform.position;		// 初期座標を記録しておく
	}

	/// <summary>
	/// イベント種別のセット
	/// </summary>
	public void SetEventObjectType(EventObjectType type)
	{
		_eventObjectType = type;
	}

	/// <summary>
	/// イベント種別の取得
	/// </summary>
	public EventObjectType GetEventObjectType()
	{
		return _eventObjectType;
	}

	/// <summary>
	/// 表示
	/// </summary>
	public void Show()
	{
		gameObject.SetActiveRecursively(true);
	}

	/// <summary>
	/// 非表示
	/// </summary>
	public void Hide()
	{
		gameObject.SetActiveRecursively(false);
	}

	/// <summary>
	/// pos初期化
	/// </summary>
	public void ResetPosition()
	{
		transform.position = _defaultPosition;
	}

	/// <summary>
	/// 初期座標の取得
	/// </summary>
	public Vector3 GetDefaultPosition()
	{
		return _defaultPosition;
	}

	/// <summary>
	/// モデル削除
	/// </summary>
	public void RemoveModel()
	{
		// Only the treasure model is held here; character models are removed through
		// RemoveCharacter instead.
		if(_model)
		{
			Destroy(_model);
			_model = null;
		}
	}
	

	/// <summary>
	/// キャラクター作成
	/// </summary>
	public void CreateCharacter(int characterID)
	{
		// The component is added here and stays attached; RemoveCharacter only clears its model,
		// so ChangeCharacter can reuse it later.
		CharacterModel characterModel = gameObject.AddComponent<CharacterModel>();
		if(characterModel)
		{
			// The character's type and texture number both come from the shared character table
			// entry for characterID.
			CharacterType charaType = Gm.sns._characterTable.GetCharacterData(characterID).characterType;
			int  textureNo = Gm.sns._characterTable.GetCharacterData(characterID).textureNo;
			characterModel.CreateModel(charaType, textureNo);
			characterModel.PlayAnimation(AnimationNo.IdleHigh.ToStringExt(), true);
		}
	}

	/// <summary>
	/// キャラクター削除
	/// </summary>
	public void RemoveCharacter()
	{
		CharacterModel characterModel = gameObject.GetComponent<CharacterModel>();
		if(characterModel)
		{
			characterModel.RemoveModel();
		}
	}

	/// <summary>
	/// キャラクター変更
	/// </summary>
	public void ChangeCharacter(int characterID)
	{
		CharacterModel characterModel = gameObject.GetComponent<CharacterModel>();
		if(characterModel)
		{
			// The old model is removed before the new one is built from the table, and the idle
			// pose is then looped.
			characterModel.RemoveModel();

			CharacterType charaType = Gm.sns._characterTable.GetCharacterData(characterID).characterType;
			int  textureNo = Gm.sns._characterTable.GetCharacterData(characterID).textureNo;
			characterModel.CreateModel(charaType, textureNo);
			characterModel.PlayAnimation(AnimationNo.IdleHigh.ToStringExt(), true);
		}
	}

	/// <summary>
	/// キャラクターアニメーション
	/// </summary>
	public void PlayCharacterAnimation(AnimationNo no)
	{
		CharacterModel characterModel = gameObject.GetComponent<CharacterModel>();
		if(characterModel)
		{
			characterModel.PlayAnimation(no.ToStringExt(), true);
		}
	}

	/// <summary>
	/// 宝箱を開ける（オープン演出）
	/// </summary>
	public void OpenTreasure()
	{
		if(_model)
		{
			// Relies on _model having been built by CreateTreasure, which attaches the TreasureBox
			// component.
			_model.GetComponent<TreasureBox>().EventOpen();
		}
	}

	/// <summary>
	/// 宝箱作成
	/// </summary>
	public void CreateTreasure(InventoryItemType itemType)
	{
		GameObject treasureObj = Gm.generator.InstantiateModel(ModelType.Treasure,transform.position,transform.rotation.eulerAngles);
		if(treasureObj)
		{
			treasureObj.transform.parent = transform;
			
			TreasureBox treasureBox = treasureObj.AddComponent<TreasureBox>();
			if(treasureBox)
			{
				treasureBox.InitEventTreasure(itemType);
			}
			_model = treasureObj;
		}
	}

}
