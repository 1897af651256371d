/*
 * Runs a collectible coin as a small timed state machine: Init builds the model, picks a colour
 * from the owned power-ups and enters Roll, OnTriggerStay lets a character collect it only while
 * rolling, and Get moves it to the Get state, whose timer destroys the object after 0.2 seconds.
 * FixedUpdate and SetState share _timer and _timerMax, so every state change restarts the clock.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
	protected CoinType _type;					// コインタイプ
	protected CoinState _state;					// 状態
	protected GameObject _model;					// モデル

	protected float _timer;
	protected float _timerMax;
	
	void Awake()
	{

	}

	void FixedUpdate()
	{
		_timer += Time.deltaTime;
		if(_timer >= _timerMax)
		{
			// Roll has a limit of 0, so this branch is entered on every step while rolling but
			// changes nothing; Fall hands over to Roll after 0.5 s.
			switch(_state)
			{
			case CoinState.Fall:	SetState(CoinState.Roll);		break;
			case CoinState.Roll:	/* Do nothing */				break;
			case CoinState.Get:		Destroy(gameObject);			break;
			}
		}
	}
	
	/// <summary>
	/// コリジン（接地）イベント
	/// </summary>
	void OnTriggerStay(Collider other)
	{
		// Checking Roll first keeps a coin in Fall, or one already in Get, from being collected
		// again, since Get leaves Roll at once.
		if(_state == CoinState.Roll)
		{
			if(other.tag == "Character")
			{
				TriggerEvent(other.gameObject);
			}
		}
	}

	/// <summary>
	/// 状態セット
	/// </summary>
	protected void SetState(CoinState state)
	{
		_state = state;
		_timer = 0.0f;
		switch(_state)
		{
		case CoinState.Fall:
			_timerMax = 0.5f;
			PlayAnimation("fall", false);
			break;

		case CoinState.Roll:
			_timerMax = 0.0f;
			PlayAnimation("roll", true);
			break;

		case CoinState.Get:
			_timerMax = 0.2f;
			PlayAnimation("get", false);
			break;
		}
	}

	/// <summary>
	/// 状態取得
	/// </summary>
	public CoinState GetState()
	{
		return _state;
	}

	/// <summary>
	/// ゲット
	/// </summary>
	protected void Get(CharacterSns character)
	{
		if(character)
		{
			SetState(CoinState.Get);
			
			// Only the player is credited with the coin's value and 50 points; the sound and
			// particle play for any character that picks it up.
			if(character.IsPlayer())
			{
                // コインを加算
				Gm.sns.AddResultCoin(_type.GetCoinValue());
                Gm.ctrl.AddScore(50);
			}

            // SE再生
            Gm.sound.PlaySE(SE.Coin, transform.position);

			// パーティクル
			Gm.generator.InstantiateParticle(ParticleType.Coin, transform.position);
		}
	}

	/// <summary>
	/// トリガーイベント
	/// </summary>
	public void TriggerEvent(GameObject characterObj)
	{
		if(characterObj)
		{
			CharacterSns character = characterObj.GetComponent<CharacterSns>();
			if(character)
			{
				// Dead characters, and those whose data disables item pickup, pass through the
				// coin without taking it.
				if(character.IsAlive() && character._characterData.enableGetItem)
				{
					Get(character);
				}
			}
		}
	}

	/// <summary>
	/// アニメ―ション
	/// </summary>
	protected void PlayAnimation(string name, bool loop)
	{
		if(_model)
		{
			// Non-looping calls keep whatever wrap mode the clip already has.
			if(loop)
			{
				_model.animation[name].wrapMode = WrapMode.Loop;
			}

			_model.animation.Play(name);
		}
	}

	/// <summary>
	/// コインタイプセット
	/// </summary>
	protected void SetCoinType()
	{
		CoinType type = CoinType.Yellow;
		// r in [0,100): 0–39 can go red, 40–79 can go blue, and 80–99 are always yellow.
		int r = Random.Range(0, SnsDef.CoinRange);
		if(r >= SnsDef.RedCoinRangeMin && r <= SnsDef.RedCoinRangeMax)
		{
			int powerupNum = Gm.sns.GetInventoryItemNum(InventoryItemType.PowerupCoinRed);
			// Each red power-up adds 8 of the 40 values; with 2 owned, r 0–15 gives red (16%), and
			// 5 or more covers the whole band.
			if(r < powerupNum * 8)			// ×８倍計算
			{
				type = CoinType.Red;
			}
		}
		else if(r >= SnsDef.BlueCoinRangeMin && r <= SnsDef.BlueCoinRangeMax)
		{
			int powerupNum = Gm.sns.GetInventoryItemNum(InventoryItemType.PowerupCoinBlue);
			// Offsets r into the blue band so the same 8-per-power-up rule applies; with that band
			// starting at 40, three power-ups make r 40–63 blue.
			if((r - SnsDef.BlueCoinRangeMin) < powerupNum * 8)		// ×８倍計算
			{
				type = CoinType.Blue;
			}
		}
		_type = type;
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init()
	{
		GameObject coin = Gm.generator.InstantiateModel(ModelType.Coin, transform.position, transform.eulerAngles);
		if(coin)
		{
			coin.transform.parent = transform;
			_model = coin;

			// The type must be chosen before the texture path below, which is built from it.
			SetCoinType();

			Transform body = ModelType.Coin.GetBody(_model);
			string path = Gm.ctrl.GetTextureFolder() + _type.GetTextureName();
			Texture texture = Lib.LoadTexture(path);
			if(body && texture)
			body.renderer.material.SetTexture("_MainTex", texture);

			SetState(CoinState.Roll);
		}
	}
}
