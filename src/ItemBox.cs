/*
 * Makes a spinning item box: SetItemBoxType records the type, CreateModel builds a child model
 * placed, turned and scaled for that type, then the animation is set and SetMaterial may tint the
 * model's body. SetMaterial reads _model, so it must run after CreateModel has filled it. Other
 * code reads the type back, tests the smash range, or removes the box with Finish.
 */
using UnityEngine;

/// <summary>
/// アイテムボックス設置
/// </summary>
public class ItemBox : MonoBehaviour
{
	/// <summary>
	/// アイテムボックスの種類
	/// </summary>
	protected ItemBoxType	_itemType;

	/// <summary>
	/// モデルクラス
	/// </summary>
	protected GameObject	_model;



	/// <summary>
	/// コンストラクタ
	/// </summary>
	public ItemBox() { }



	/// <summary>
	/// 初期化処理
	/// </summary>
	protected void Awake() { }

	/// <summary>
	/// [フレーム更新]回転処理
	/// </summary>
	protected void Update()
	{
		float	rotSpeed = 45.0f;
		// The angle comes from total elapsed time rather than an accumulated delta, so at 2
		// seconds every box sits at 90 degrees whenever it was spawned.
		float	rot = rotSpeed * Time.time;
		// The rotation is overwritten each frame, so any rotation set elsewhere on this object is
		// lost; the child model turns with it because it is parented to this transform.
		transform.rotation = Quaternion.AngleAxis(rot, new Vector3(0, 1, 0));
	}

	/// <summary>
	/// アイテムボックスのセット
	/// </summary>
	public void SetItemBoxType( ItemBoxType type )
	{
		//アイテムボックスの作成
		_itemType = type;
		_model = CreateModel(type);

		// CreateModel returns null when the model cannot be made; animation and material are then
		// skipped.
		if ( _model )
		{
			//生成したらアイテム選出のアニメーションにしていまう。
			if ( type==ItemBoxType.Fish ) 
			{
				// Only Fish animates, and its model must carry an "idle" clip; every other type
				// has its animation component switched off.
				_model.animation["idle"].wrapMode = WrapMode.Loop;
				_model.animation.Play( "idle" );
			}
			else _model.animation.enabled = false;

			//モデルにマテリアルをセットする
			SetMaterial(type);
		}
	}

	/// <summary>
	/// アイテムボックス作成
	/// </summary>
	/// <returns>作成したゲームオブジェクト</returns>
	protected GameObject CreateModel( ItemBoxType type )
	{
		//各アイテムボックス毎に表示位置移動,回転が異なるのでキースイッチで対応
		Vector3	pos = transform.position;
		// Defaults are the box position, no rotation and unit scale; Fish and any type without a
		// case keep them.
		Vector3 rot = new Vector3(0,0,0);
		Vector3	sc = new Vector3(1,1,1);

		switch( type )
		{
			// Offsets are added to the box position: a Wing box at (0,1,0) gets its model at
			// (0.1,0.95,0.33), turned 270 degrees on X and scaled 1.4.
			case ItemBoxType.Wing: { pos += new Vector3( 0.1f,-0.05f,0.33f ); rot = new Vector3( 270,0,0 ); sc = new Vector3(1.4f,1.4f,1.4f); } break;
			case ItemBoxType.Bomber: { pos += new Vector3( 0.05f,-0.05f,0 ); sc = new Vector3(0.9f,0.9f,0.9f); } break;
			case ItemBoxType.Mine: { pos += new Vector3( 0,0.1f,-0.3f ); rot = new Vector3( 295,0,0 ); sc = new Vector3(0.8f,0.8f,0.8f); } break;
			case ItemBoxType.Ice: { rot = new Vector3( 270,0,0 ); sc = new Vector3(0.3f,0.3f,0.3f); } break;
			case ItemBoxType.Cannon: { pos += new Vector3( 0,0.15f,-0.1f ); sc = new Vector3(0.38f,0.38f,0.38f); } break;
			case ItemBoxType.Drill: { rot = new Vector3( 40,0,0 ); } break;
			case ItemBoxType.Hammer: { rot = new Vector3( 45,0,0 ); sc = new Vector3(0.9f,0.9f,0.9f); } break;
			case ItemBoxType.Tornado: { pos += new Vector3( 0,-0.08f,0.1f ); sc = new Vector3(0.55f,0.55f,0.55f); } break;
			case ItemBoxType.Bat: { rot = new Vector3( 40,0,0 ); } break;
			case ItemBoxType.Glove: { pos += new Vector3( -0.1f,0.05f,0 ); rot = new Vector3(320,180,180); sc = new Vector3(0.7f,0.7f,0.7f); } break;
			case ItemBoxType.AttackDrink: case ItemBoxType.DefenseDrink: case ItemBoxType.SpeedDrink:
				{ pos += new Vector3( 0,-0.2f,0 ); sc = new Vector3(0.7f,0.7f,0.7f); } break;
			case ItemBoxType.Fish: break;
			case ItemBoxType.Capsule: { pos += new Vector3( 0,-0.1f,0 ); sc = new Vector3(0.6f,0.6f,0.6f); } break;
		}

		//モデルを作る
		ModelType modelType = type.GetModelType();
		// The same GetModelType mapping is used again in SetMaterial to find the body.
		GameObject	obj = Gm.generator.InstantiateModel( modelType, pos, rot );

		if ( obj )
		{
			obj.transform.localScale = sc;
			// Parenting makes the model follow the box's spin and be destroyed with it.
			obj.transform.parent = this.gameObject.transform;
			obj.name = modelType.ToString();
			return obj;
		}

		return null;
	}

	/// <summary>
	/// モデルへのマテリアル反映
	/// </summary>
	/// <param name="type">アイテムボックスタイプ</param>
	protected void SetMaterial( ItemBoxType type )
	{
		//モデル種類によるマテリアル検索
		Material	mat = null;
		// None leaves the model's own material; Mine, Ice, Cannon, Tornado and Fish stay at None.
		MaterialType	matType = MaterialType.None;

		switch( type )
		{
			case ItemBoxType.Wing: matType = MaterialType.Wing; break;
			case ItemBoxType.Bomber: matType = MaterialType.Bomber; break;
			case ItemBoxType.Mine: break;
			case ItemBoxType.Ice: break;
			case ItemBoxType.Cannon: break;
			case ItemBoxType.Drill: matType = MaterialType.Drill; break;
			case ItemBoxType.Hammer: matType = MaterialType.Hammer; break;
			case ItemBoxType.Tornado: break;
			case ItemBoxType.Bat: matType = MaterialType.Bat; break;
			case ItemBoxType.Glove: matType = MaterialType.Glove; break;
			case ItemBoxType.AttackDrink: matType = MaterialType.AttackDrink; break;
			case ItemBoxType.DefenseDrink: matType = MaterialType.DefenseDrink; break;
			case ItemBoxType.SpeedDrink: matType = MaterialType.SpeedDrink; break;
			case ItemBoxType.Fish: break;
			case ItemBoxType.Capsule: matType = MaterialType.Capsule; break;
		}

		if ( matType!=MaterialType.None )
		{
			mat = Gm.generator.GetMaterial( matType );
			// A missing material or a missing body skips tinting silently.
			if ( mat )
			{
				//モデルのボディ検索
				Transform body = type.GetModelType().GetBody(_model);

				if (body)
				{
					//ボディにマテリアル反映
					body.renderer.material = mat;
				}
			}
		}
	}



	/// <summary>
	/// アイテムボックスの種類を取得
	/// </summary>
	/// <returns>アイテムボックスの種類</returns>
	public ItemBoxType GetItemBoxType()
	{
		return _itemType;
	}

	/// <summary>
	/// スマッシュ系アイテムボックスか判定
	/// </summary>
	public bool IsItemBoxTypeSmash()
	{
		// This relies on the smash types lying in one contiguous range of enum values between
		// Def.ItemBoxTypeSmashStart and Def.ItemBoxTypeSmashEnd.
		if ( _itemType >= Def.ItemBoxTypeSmashStart && _itemType <= Def.ItemBoxTypeSmashEnd ) return true;
		return false;
	}

	/// <summary>
	/// オブジェクトの破棄
	/// </summary>
	public void Finish()
	{
		// Destroying this object also removes the child model made in CreateModel.
		Destroy( this.gameObject );
	}

}
