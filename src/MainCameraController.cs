/*
 * Drives the main camera as a state machine. Each Set*State method stores a target object and
 * parameters and calls ChangeState, which resets _timer; Update adds the frame time to _timer and
 * dispatches to the matching per-state update. Orbits use the angle _timer * speed, and the rest
 * sequence uses _timer as a timeline, while the battle-start motion uses a timer obtained through
 * Gm.ctrl. The class also switches the MotionBlur and BloomAndLensFlares components on the same
 * object and picks the skybox material for a weather type.
 */
using UnityEngine;

public class MainCameraController : MonoBehaviour {
	
	// distance 定数
	public static Vector3 CharacterTraceCameraDistance = new Vector3(0.0f, 5.0f, -5.5f);
	
	// object
	protected MainCameraState	_state;
	/// <summary>
	/// Seconds since the last ChangeState; it sets the orbit angle and the phases of the rest
	/// sequence.
	/// </summary>
	protected float				_timer;
	/// <summary>
	/// Object the camera follows or circles; the per-state updates do nothing while it is null.
	/// </summary>
	protected GameObject		_traceObj;
	
	/// <summary>
	/// Orbit centre for AroundPoint only; AroundObj uses the object's current position instead.
	/// </summary>
	protected Vector3			_point;
	protected Vector3			_distance;
	protected float				_aroundR;
	protected float				_aroundSpeed;

	/// <summary>
	/// Assigned in the inspector and chosen by SetSkybox.
	/// </summary>
	public Material _skyboxSunny;
	public Material _skyboxCloudy;
	public Material _skyboxSnowstorm;

	private void Awake() {
	}

	// Update is called once per frame
	private void Update () {
		// The timer grows before dispatch, so the first update after a state change already sees
		// one frame of time.
		_timer += Time.deltaTime;

		switch(_state) {
			case MainCameraState.Idle:			// 定位置表示固定
				break;
			case MainCameraState.AroundPoint:	// 点を囲んでぐるぐる
				UpdateCameraAroundPoint();
				break;
			case MainCameraState.AroundObj:		// obj を囲んでぐるぐる
				UpdateCameraAroundObj();
				break;
			case MainCameraState.TracePlayer:	// Player追尾(刀)
				UpdateCameraTracePlayer();
				break;
			case MainCameraState.BattleStart:	// 開始演出
				UpdateCameraBattleStart();
				break;
			case MainCameraState.TraceFallSea:	// 落下追尾
				UpdateCameraTraceFallSea();
				break;
			case MainCameraState.Result:		// 結果
				UpdateCameraResult();
				break;
			case MainCameraState.Rest:			// 休憩
				UpdateCameraRest();
				break;
			default:
				break;
		}
	}
	// ================================================
	// init motionBlur
	public void EnableMotionBlur()
	{
		MotionBlur motionBlur = gameObject.GetComponent<MotionBlur>();
		// When the component is absent these blur calls do nothing.
		if( motionBlur ) {
			if( !motionBlur.enabled ) {
				motionBlur.enabled = true;
			}
			// Enabling always restores the default amount, so a value from SetMotionBlurAmount
			// does not carry over.
			motionBlur.blurAmount = Def.MotionBlurAmountDefault;
		}
	}
	public void DisableMotionBlur()
	{
		MotionBlur motionBlur = gameObject.GetComponent<MotionBlur>();
		if( motionBlur ) {
			if( motionBlur.enabled ) {
				motionBlur.enabled = false;
			}
		}
	}
	public void SetMotionBlurAmount(float amount)
	{
		MotionBlur motionBlur = gameObject.GetComponent<MotionBlur>();
		if( motionBlur ) {
			motionBlur.blurAmount = amount;
		}
	}
	// ================================================
	// init lensFlares
	// ================================================
	public void EnableLensFlares()
	{
		BloomAndLensFlares lensFlares = gameObject.GetComponent<BloomAndLensFlares>();
		if( lensFlares ) {
			if( !lensFlares.enabled ) {
				lensFlares.enabled = true;
			}
		}
	}
	public void DisableLensFlares()
	{
		BloomAndLensFlares lensFlares = gameObject.GetComponent<BloomAndLensFlares>();
		if( lensFlares ) {
			if( lensFlares.enabled ) {
				lensFlares.enabled = false;
			}
		}
	}
	// ================================================
	// Reset カメラエフェクト
	public void ResetCameraEffect()
	{
		DisableMotionBlur();
		DisableLensFlares();
	}
	
	
	// ================================================
	// state設定 
	protected void ChangeState( MainCameraState state){
		this._state = state;
		// Zeroing the timer restarts the orbit at angle 0 and the rest sequence at its start.
		this._timer = 0;
	}

	// スカイボックスを設定
	public void SetSkybox( WeatherType type ){
		Skybox skybox = gameObject.GetComponent<Skybox>();
		if( skybox ) {
			Material material = null;
			switch(type) {
			case WeatherType.Sunny:		// 天候:快晴
				material = _skyboxSunny;	// 青空
				break;
			case WeatherType.Rain:		// 天候:雨
			// Rain falls through to snow, so both use the cloudy material.
			case WeatherType.Snow:		// 天候:雪
				material = _skyboxCloudy;	// 曇り
				break;
			case WeatherType.Snowstorm:	// 天候:吹雪
				material = _skyboxSnowstorm;// 吹雪はやたら濁った白っぽく灰色
				break;
			case WeatherType.None:		// 天候:なし、メニュー画面、どこでもドア用
				// Assigning null clears the Skybox component's material.
				material = null;			// 崖台のない外の世界
				break;
			default:
				// Any other weather value returns early and leaves the current material in place.
				return;	// マテリアルを変更しないので return
			}
			skybox.material = material;
		}
	}

	// ================================================
	// 静止
	public void SetStateIdle( Vector3 position, Vector3 rotation ){
		// Clearing the target keeps a later switch to a target-based state from following a stale
		// object.
		this._traceObj = null;
		this.SetPosition( position );
		this.SetRotation( rotation );
		this.ChangeState( MainCameraState.Idle );
	}

	// 注視点を囲んでぐるぐる
	public void SetStateAroundPoint( Vector3 point, Vector3 distance, float r, float speed ){
		this._traceObj = null;
		this._point = point;
		this._distance = distance;
		this._aroundR = r;
		this._aroundSpeed = speed;
		this.ChangeState( MainCameraState.AroundPoint );		
	}

	// object を囲んでぐるぐる
	public void SetStateAroundObj( GameObject traceObj, Vector3 distance, float r, float speed ){
		this._traceObj = traceObj;
		// AroundObj orbits the object's position each frame, so the stored point is zeroed.
		this._point = Vector3.zero;
		this._distance = distance;
		this._aroundR = r;
		this._aroundSpeed = speed;
		this.ChangeState( MainCameraState.AroundObj );		
	}

	// プレイヤー追尾
	public void SetStateTracePlayer(){
		// The player object is looked up only here; a replaced player object needs SetTraceObj.
		this._traceObj = Gm.ctrl.GetPlayerObj();
		
		this.ChangeState( MainCameraState.TracePlayer );
	}

	// プレイヤーの開始演出
	public void SetStateBattleStart(){
		this._traceObj = Gm.ctrl.GetPlayerObj();
		
		this.ChangeState( MainCameraState.BattleStart );
	}

	// 落下追尾
	public void SetStateTraceFallSea( GameObject characterObj){
		this._traceObj = characterObj;
		this.ChangeState( MainCameraState.TraceFallSea );
		// Blur is switched on for the fall; SetStateResult switches it off again.
		EnableMotionBlur();
	}

	// 結果表示
	public void SetStateResult() {
		this._traceObj = Gm.ctrl.GetPlayerObj();
		this.ChangeState( MainCameraState.Result );
		DisableMotionBlur();
	}
	
	// 休憩用
	public void SetStateRest() {
		this._traceObj = Gm.ctrl.GetPlayerObj();
		this.ChangeState( MainCameraState.Rest );
		// The camera is placed at once, 1 above and 4.5 along +z from the player and facing it,
		// before the first UpdateCameraRest.
		this.transform.position = this._traceObj.transform.position 
			+ new Vector3(0.0f, 1.0f, 4.5f );
		this.transform.LookAt(this._traceObj.transform.position);
	}
	
	// 追尾対象を変更
	public void SetTraceObj( GameObject obj){
		this._traceObj = obj;
	}


	// ================================================
	// AroundPoint(obj) 用
	protected void UpdateCameraAroundPoint(){
		AroundToPoint( _point, _distance, _aroundR, _aroundSpeed );
	}
	protected void UpdateCameraAroundObj(){
		AroundToObject( _traceObj, _distance, _aroundR, _aroundSpeed );
	}

	protected void UpdateCameraTracePlayer(){
		GameObject traceObj = _traceObj;
		if( traceObj )
		{
			Character c = traceObj.GetComponent<Character>();
			// A living character is followed unless it is using a smash, during which the camera
			// holds still; a dead one is watched from a fixed zoom offset.
			if( c.IsAlive() ){
				// プレイヤーがタメ右中以外
				if( !c.IsUsingSmash() ){
					// Uses CharacterTraceCameraDistance, 5 up and 5.5 back along z.
					TraceCharacterObj(traceObj);
				}
			} else{
				// 倒れたら見つめる
				ZoomToCharacterObj(traceObj, new Vector3(1.0f, 3.5f, 5.5f) );	
			}
		}
	}
	
	// プレイヤー開始演出
	protected void UpdateCameraBattleStart(){
		GameObject traceObj = _traceObj;
		if( traceObj ){
			float timer = Gm.ctrl.GetTimer();
			BattleStartPhase startPhase = Gm.ctrl.GetBattleStartPhase();
			// During the VS phases the camera drops from 40 above the target at 12.5 units per
			// second: timer 0 gives y 40, timer 2 gives y 15, and after 3.2 seconds y would be
			// negative, so the position stops updating and the camera stays where it was.
			if( startPhase == BattleStartPhase.VSCutIn
				|| startPhase == BattleStartPhase.VSTxtIn
				|| startPhase == BattleStartPhase.VSTxtWait
				|| startPhase == BattleStartPhase.VSCutOut 
			){
				// VS画面
				Vector3 d = new Vector3( 0.0f, 40.0f - timer * 12.5f, -5.0f );
				if( d.y >= 0.0f ){
					Vector3 to = traceObj.transform.position + d;
					this.SetPosition(to);
					// This phase looks at the world origin rather than at the target.
					this.transform.LookAt(Vector3.zero);
				}				
			}
			else if( startPhase == BattleStartPhase.VSEndWait ) {
				// 登場同時でスローモーション
			}
			else if( startPhase == BattleStartPhase.Appeal ) {
				// アピール演出表示
				ZoomToCharacterObj( traceObj, new Vector3( 0.0f, 0.0f, 3.5f ) );
			}
			else if( startPhase == BattleStartPhase.FightZoomIn
				|| startPhase == BattleStartPhase.FightZoomOut
			){
				// The camera rises 3 units per second from 0.5 while closing 6.6 units per second
				// from z 5; at timer 0.5 the offset is (0, 2, 1.7).
				Vector3 d = new Vector3( 0.0f, 0.5f + timer * 3.0f, 5.0f + timer * -6.6f );
				Vector3 to = traceObj.transform.position + d;
				this.SetPosition(to);
				this.transform.LookAt(traceObj.transform.position);	
			}
		}
	}

	// 落下時用
	protected void UpdateCameraTraceFallSea(){
		GameObject traceObj = _traceObj;
		if( traceObj ){
			Character c = traceObj.GetComponent<Character>();
			if( !c.IsAlive() ){
				// 死亡して落下しきったら、っぽい位置から下を見つめる
				ZoomToCharacterObj(traceObj,  new Vector3( 1.0f, 4.0f, 7.0f ), traceObj.transform.TransformDirection(Vector3.left) + traceObj.transform.TransformDirection(Vector3.up));	
			} else {
				// 基本は後ろから追尾
				ZoomToCharacterObj(traceObj,  new Vector3( 1.0f, 2.5f, 5.5f ) );	
			}
		}
	}

	// 結果表示
	protected void UpdateCameraResult(){
		GameObject traceObj = _traceObj;
		if( traceObj ){
			this.ZoomToCharacterObj(traceObj,  new Vector3( 4.0f, 0.0f, 4.0f ) );	
			// The 0.5 lift comes after LookAt, so the view aims slightly below the character.
			this.transform.position += new Vector3(0.0f, 0.5f, 0.0f);
		}
	}
	
	// 休憩用
	protected void UpdateCameraRest() {
		GameObject traceObj = _traceObj;
		if( traceObj ){
			// For the first 5 seconds the camera circles 1.7 above the target at radius 5 and 1.25
			// radians per second; from 5 to 5.5 seconds it slides in along z from 5 to 1.25 (5 -
			// 0.5 * 7.5); after that it stays put.
			if( _timer < 5 ){
				this.AroundToObject( traceObj, new Vector3(0.0f, 1.7f, 0.0f), 5.0f, 1.25f );
			} else if( _timer < 5.5f ){
				float t = _timer - 5;
				transform.position = _traceObj.transform.position 
					+ new Vector3(0.0f, 1.7f, 5.0f - t*7.5f );
				this.transform.LookAt(this._traceObj.transform.position);
			}
		}
	}

	// ================================================
	public void SetCameraPoint( Vector3 point, Vector3 distance, float r, float angle ) {
		Vector3 to = point;
		// angle is the orbit angle in radians; r=5 and angle 0 put the camera 5 units along +z
		// from point plus distance.
		to += new Vector3(
			distance.x+r*Mathf.Sin(angle), distance.y, distance.z+r*Mathf.Cos(angle)
		);
		this.SetPosition(to);
		// It looks at the centre, not at the offset point, so a positive distance.y tilts the view
		// down onto the centre.
		this.transform.LookAt(point);
	}
	
	public void AroundToPoint( Vector3 point, Vector3 distance, float r, float speed ) {
		// The orbit angle grows with time, for example _timer 2 and speed 1.25 give 2.5 radians.
		this.SetCameraPoint(point, distance, r, _timer * speed );
	}
	public void AroundToObject( GameObject obj, Vector3 distance, float r, float speed ){
		if( obj ){
			AroundToPoint( obj.transform.position, distance, r, speed);
		}
	}

	// obj を追尾
	protected void TraceObject( GameObject obj, Vector3 distance ){
		if( obj ){
			Vector3 to = obj.transform.position + distance;
			this.SetPosition(to);
		}
	}
	
	// obj を追尾して、見れる
	protected void TraceAndLookObject( GameObject obj, Vector3 distance ){
		if(obj){
			TraceObject( obj, distance);
			this.transform.LookAt(obj.transform);
		}
	}

	// キャラクター追尾
	public void TraceCharacterObj( GameObject characterObj, Vector3 distance ) {
		if( characterObj ){
			Character character = characterObj.GetComponent<Character>();
			if( character ){
				TraceObject( characterObj, distance );		// キャラクター成分に distance 分を足して追尾
				// Rotation eases toward a 45 degree pitch by a fraction of deltaTime * 8 each
				// frame, about 0.13 at 60 frames per second.
				Slerp( new Vector3(45,0,0), Time.deltaTime * 8);
			}
		}
	}
	public void TraceCharacterObj( GameObject characterObj ) {
		TraceCharacterObj( characterObj, CharacterTraceCameraDistance );
	}

	// キャラクターをズーム
	public void ZoomToCharacterObj( GameObject characterObj, Vector3 distance, Vector3 direction ) {
		if( characterObj ){
			Vector3 to = characterObj.transform.position;
			// The offset is distance multiplied component by component with direction, not rotated
			// by it; forward (0,0,1) lifted to (0,0.1,1) with distance (1,3.5,5.5) gives (0, 0.35,
			// 5.5).
			to += new Vector3( 
				distance.x*direction.x, distance.y*direction.y, distance.z*direction.z
			);
			this.SetPosition(to);
			this.transform.LookAt(characterObj.transform.position);
		}
	}
	public void ZoomToCharacterObj( GameObject characterObj, Vector3 distance ) {
		if( characterObj ){
			Vector3 direction = characterObj.transform.forward;
			// The 0.1 lift gives a non-zero y factor, so distance.y still raises the camera when
			// the character faces level.
			direction.y += 0.1f;
			ZoomToCharacterObj( characterObj, distance, direction );
		}
	}

	// ================================================
	// position
	public void SetPosition( Vector3 position ){
		this.transform.position = position;
	}
	public Vector3 GetPosition(){
		return this.transform.position;
	}
	// t は 0.01f ~ 0.99f
	public void Lerp( Vector3 position, float t ){
		this.transform.position = Vector3.Lerp( this.transform.position, position, t);
	}
	// ================================================
	// rotation
	public void Slerp( Vector3 rotation, float t){
		// The rotation vector is Euler angles in degrees.
		this.transform.rotation = Quaternion.Slerp( this.transform.rotation, Quaternion.Euler(rotation), t );
	}
	public void SetRotation( Vector3 rotation ){
		this.transform.rotation = Quaternion.Euler(rotation);
	}
}
