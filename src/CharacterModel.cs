using UnityEngine;

/// <summary>
/// A character's model under this object: its animation and its body's normal and damage textures.
/// </summary>
public class CharacterModel : MonoBehaviour
{
	protected GameObject _model;					// モデル
	protected ModelType _modelType;
	protected Texture _normalTexture;
	protected Texture _damageTexture;

	/// <summary>
	/// モデル作成
	/// </summary>
	public void CreateModel(CharacterType characterType, int textureNo)
	{
		// CharacterType and ModelType share names and numbers from Penguin to Rock.
		_modelType = (ModelType)characterType;
		_model = Gm.generator.InstantiateModel(_modelType, transform.position, transform.eulerAngles);
		if(_model)
		{
			_model.transform.parent = transform;

			// e.g. TexturesSns/character_001 and TexturesSns/character_001_damage
			string path = Gm.ctrl.GetTextureFolder() + "character_" + string.Format("{0,0:D3}", textureNo);
			_normalTexture = Lib.LoadTexture(path);
			_damageTexture = Lib.LoadTexture(path + "_damage");
			SetNormalMaterial();
		}
	}

	/// <summary>
	/// モデル削除
	/// </summary>
	public void RemoveModel()
	{
		if(_model)
		{
			Destroy(_model);
			_model = null;
		}
	}

	/// <summary>
	/// アニメーション
	/// </summary>
	public void PlayAnimation(string clip, bool loop)
	{
		if(_model)
		{
			_model.animation[clip].wrapMode = (loop) ? WrapMode.Loop : WrapMode.Once;
			_model.animation.Play(clip);
		}
	}

	public void StopAnimation()
	{
		if(_model)
		{
			_model.animation.Stop();
		}
	}

	public bool IsPlayAnimation()
	{
		if(_model)
		{
			return _model.animation.isPlaying;
		}
		return false;
	}

	/// <summary>
	/// 体のマテリアル
	/// </summary>
	public Material GetMaterial()
	{
		return _modelType.GetBody(_model).renderer.material;
	}

	public void SetMaterial(Material mat)
	{
		_modelType.GetBody(_model).renderer.material = mat;
	}

	public void SetNormalMaterial()
	{
		SetBodyTexture(_normalTexture);
	}

	public void SetDamageMaterial()
	{
		SetBodyTexture(_damageTexture);
	}

	protected void SetBodyTexture(Texture texture)
	{
		Transform body = _modelType.GetBody(_model);
		if(body && texture)
		{
			body.renderer.material.SetTexture("_MainTex", texture);
		}
	}
}
