/*
 * Turns mouse or touch swipes into move forces on the player character. Update reads input only in
 * Tutorial mode or in Battle mode while the battle is on or won, and clears a half-done press when
 * the battle menu is open. A swipe starts on button down and ends on button up or after 0.3
 * seconds, whichever comes first. SetForceToMouseTracker turns it into a viewport vector, clamps
 * its length, applies the force, shows the trail and counts the move.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {

	/// <summary>
	/// Swipes no longer than this in viewport units are treated as taps and ignored.
	/// </summary>
	private const float MOVE_MAGNITUDE_MIN = 0.05f;
	/// <summary>
	/// A press held this long ends as a swipe at the current pointer position.
	/// </summary>
	private const float CLICK_TIMER_MAX = 0.3f;

	// オブジェクト
	protected GameObject _characterObj;
	protected Character _character;

	// タッチ関連
	private Vector2 _clickStartPosition;
	private bool _isClick;
	private float _clickTimer;
	
	// ゲーム終了プレイヤー ゲーム終了バックアップ用
	private int _moveCount;

	// constructor
	private void Awake() {
	}

	// Use this for initialization
	private void Start () {
	}
	
	// Update is called once per frame
	private void Update () {
		// Nothing runs until SetCharacterObj has provided a character.
		if( _characterObj )
		{
			GameMode gameMode = Gm.ctrl.GetGameMode();
			switch(gameMode)
			{
			case GameMode.Tutorial:
				// マウストラッカー
				OnMouseTracker();
				break;
			case GameMode.Battle:
				BattleState state = (BattleState)Gm.ctrl.GetGameModeState();
				if(	state == BattleState.BattleNow
					|| state == BattleState.Victory
				){
					// マウストラッカー
					OnMouseTracker();
				} else if( state == BattleState.Menu && _isClick ){
					// Clearing the press when the menu opens keeps it from finishing as a swipe
					// after the menu closes.
					ResetMouseTracker();
				}
				break;
			default:
				break;
			}
		}
	}
	
	// ================================================
	// プレイヤー設定
	public void SetCharacterObj( GameObject characterObj )
	{
		if( characterObj )
		{
			this._characterObj = characterObj;
			// The Character component may sit on a child object.
			this._character = this._characterObj.GetComponentInChildren<Character>();
		}
	}

	// ================================================
	/**
	 * 移動方向の操作	操作中UI表示 
	 * マウストラッカー
	 */
	private void OnMouseTracker()
	{
		// While the character waits, input is ignored and the hold timer does not advance.
		if( _character.IsWait() ){
			return;
		}
		if( ! _isClick ){	// 未操作
			// クリック(タッチ)開始判定
			if( Input.GetMouseButtonDown(0) ){
				_clickStartPosition = Input.mousePosition;
				_isClick = true;
				_clickTimer = 0.0f;
			}
		} else {
			// クリック(タッチ)終了判定
			if( Input.GetMouseButtonUp(0) ){
				// *変更警告*
				SetForceToMouseTracker(_clickStartPosition, Input.mousePosition);
				_isClick = false;
				_clickTimer = 0.0f;
			} else {
				// クリックが終了していない時は Timer ++(0.3f 以上は 終了判定)
				_clickTimer += Time.deltaTime;
				// After an automatic end the press is over, so holding on starts nothing new until
				// the button is pressed again.
				if( _clickTimer >= CLICK_TIMER_MAX ) {
					SetForceToMouseTracker(_clickStartPosition, Input.mousePosition);
					_isClick = false;
					_clickTimer = 0.0f;
				}
			}
		}
	}

	// マウストラック
	private void SetForceToMouseTracker(Vector2 mouseStartPosition, Vector2 mouseEndPosition) {
		// ポイント取る,2-dで指定に距離を
		Vector2 p1 = Lib.MousePositionToViewPortPoint(mouseStartPosition);
		Vector2 p2 = Lib.MousePositionToViewPortPoint(mouseEndPosition);
		// Viewport coordinates make the threshold independent of screen size; below it there is no
		// force, no trail and no count.
		if( (p2 - p1).magnitude > MOVE_MAGNITUDE_MIN) {
			// 何秒以上は Max値 0.8f MAX で Input
			float magnitude = (float)Lib.ToHalfAdjust((p2 - p1).magnitude, 1);
			// The rounded length is clamped between Def.PlayerMoveMagnitudeMin and
			// Def.PlayerMoveMagnitudeMax.
			if( magnitude < Def.PlayerMoveMagnitudeMin ) {
				magnitude = Def.PlayerMoveMagnitudeMin;
			} else if( magnitude > Def.PlayerMoveMagnitudeMax ) {
				magnitude = Def.PlayerMoveMagnitudeMax;
			}
			// Screen x becomes world x and screen y becomes world z, so the force lies on the
			// ground plane.
			Vector3 d = new Vector3((p2 - p1).x, 0, (p2 - p1).y);
			_character.SetMoveForce(d.normalized, magnitude);
			// 軌跡を表示
			((MouseTracker)FindObjectOfType(typeof(MouseTracker))).SetTrackerPosition(mouseStartPosition, mouseEndPosition);
			
			// Counted only for swipes that applied a force; GetMoveCount returns this total.
			this._moveCount++;
		}
	}
	
	// マウストラック リセット
	public void ResetMouseTracker() {
		_isClick = false;
		_clickTimer = 0.0f;
		_clickStartPosition = Vector2.zero;	
	}
	// ================================================
	// ゲーム終了処理
	public int GetMoveCount(){
		return _moveCount;
	}
}
