/*
 * Base MonoBehaviour for a game scene: Unity's Awake, Start, Update and OnGUI forward to the
 * virtual GameInit, GameStart, GameExec and GameGUI, which derived controllers override. GameInit
 * wires up the shared services (audio, generator, main camera, node table) that the rest of the
 * methods rely on, so it has to run before any stage is built. Stage rows arrive as string arrays
 * split into columns; the Create* methods parse them and parent each spawned object under
 * _stageTransform, which RemoveStageObject later empties along with the member and event lists.
 * Characters are kept in _listMember and looked up by role, index or type. Drawing helpers take
 * viewport fractions and convert them to screen pixels for immediate-mode GUI, and the animation
 * helpers derive offsets from _animationCount.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class GameController : MonoBehaviour {

	protected Generator _generator;
	protected AudioController _sound;
	protected MainCameraController _mainCamera;
	protected GreeController _gree;
	protected GameObject _subCamera;
	public Transform _stageTransform;

	/// <summary>
	/// Holds every character registered through AddMember. Entries can be destroyed in place and
	/// leave the list only through RemoveMemberAll, so most readers here check each entry before
	/// using it.
	/// </summary>
	protected List<GameObject> _listMember = new List<GameObject>();

	protected int _playerCharacterId;

	protected WeatherType _weatherType;
	protected GameObject _weatherParticleObj;

	protected int _nowPage;
	protected bool _isDemo;
	protected int _animationCount;
	/// <summary>
	/// Accumulates Time.deltaTime, which is scaled, so the timer stops while timeScale is 0.
	/// </summary>
	protected float _timer;
	protected bool _isClick;
	/// <summary>
	/// During a drag this holds the last mouse position. _scrollX is the offset clamped to 0..w,
	/// and _scrollAddX is the last per-frame delta, which is reused as glide velocity after
	/// release.
	/// </summary>
	protected Vector2 _scrollPosition;
	protected float _scrollX;
	protected float _scrollAddX;

	protected GameMode _gameMode;
	protected int _gameModeState;
	protected int _phase;

	protected int _score;
	protected int _highScore;

	protected GameObject _lockOnObj;
	protected int _lockOnAnimationCount;

	protected StatusMessageType _statusMessageType;
	/// <summary>
	/// Counts seconds since StartStatusMessage; StatusMessageExec clears the message once it
	/// reaches Def.StatusMessageShowTime.
	/// </summary>
	protected float _statusMessageTimer;

	protected BattleStartPhase _battleStartPhase;
	protected float _battleStartTimer;
	protected float _battleStartTimerMax;

	public List<EventObject> _listEventObject;

	public NodeTable _nodeTable;

	// initialize process
	void Awake() {
		// Each Unity message forwards to a virtual hook, so subclasses override the Game* methods
		// rather than Awake, Start, Update and OnGUI.
		GameInit();
	}

	// start process
	void Start() {
		GameStart();
	}

	// update process
	void Update() {
		GameExec();
	}

	// gui process
	void OnGUI() {
		GameGUI();
	}

	// edition取得
	public virtual Edition GetEdition() {
		return Edition.None;
	}

	// テクスチャフォルダ取得
	public string GetTextureFolder() {
		// The base GetEdition returns None, so the base class gets an empty folder prefix;
		// subclasses that return Sns or Suv get their own folder.
		switch (GetEdition()) {
			case Edition.Sns:
				return "TexturesSns/";
			case Edition.Suv:
				return "TexturesSuv/";
			default:
				return string.Empty;
		}
	}

	// 初期化 //
	protected virtual void GameInit() {
		// Gm.Init runs first and InitSaveData second, so save defaults are written before the
		// components below are looked up.
		Gm.Init();
		
		InitSaveData();

		_listMember = new List<GameObject>();

		// Requires a scene object named AudioController; without it, GetComponent is called on
		// null and initialisation throws here.
		_sound = GameObject.Find("AudioController").GetComponent<AudioController>();
		_generator = gameObject.GetComponent<Generator>();
		_mainCamera = Camera.main.GetComponent<MainCameraController>();
		// GreeController and NodeTable are added at runtime rather than found, so each GameInit
		// call attaches new instances.
		_gree = gameObject.AddComponent<GreeController>();
		_nodeTable = gameObject.AddComponent<NodeTable>();

		if (_nodeTable) {
			_nodeTable.CreateData();
		}

		// _stageTransform is public and may already be set in the inspector; it is overwritten
		// only when an object named StageObject exists.
		GameObject stageObj = GameObject.Find("StageObject");
		if (stageObj) {
			_stageTransform = stageObj.transform;
		}

		_listEventObject = new List<EventObject>();

		Native.InitNativeController();
	}

    /// <summary>
    /// Sets how often GameExec forces a collection: with 30, it happens on every 30th frame.
    /// </summary>
    protected static int _frameFreq = 30;

	protected virtual void GameStart() {
	}

    ///// GameExec /////
	protected virtual void GameExec() {

		_timer += Time.deltaTime;

		// The audio listener follows the player only while unpaused, so during a pause it keeps
		// its last position.
		if (!IsPause()) {
			UpdateAudioListener();
		}
		
		StatusMessageExec();

        // Time.frameCount % 30 == 0 holds once every 30 frames, for example frames 30, 60 and 90.
        if (Time.frameCount % _frameFreq == 0) GC.Collect();
	}

	protected virtual void GameGUI() {
	}

	// BattleStartPhase取得
	public BattleStartPhase GetBattleStartPhase() {
		return _battleStartPhase;
	}

	// show native ad
	protected void ShowAd() {
		Native.AdShow();
	}

	// hide native ad
	protected void HideAd() {
		Native.AdHide();
	}

	/// <summary>
	/// Linear step from start toward end. With count_now 1 of 4, going from 10 to 0, the result is
	/// 10 - 10/4*1 = 7.5. The equality check returns end exactly on the last count instead of a
	/// computed float.
	/// </summary>
	protected float MoveAnimation(float count_now, float count_max, float start, float end) {

		if (count_now == count_max) return end;

		return start - (start - end) / count_max * count_now;
	}

	// init scroll
	protected void InitScroll() {
		_scrollPosition = Vector2.zero;
		_scrollX = _scrollAddX = 0f;
	}

	/// <summary>
	/// Clamps the offset to 0..w, so GetScrollX yields a value in -w..0.
	/// </summary>
	protected void SetScrollX(float px, float w) {

		_scrollX = px;

		if (_scrollX < 0)
			_scrollX = 0;
		else if (_scrollX > w)
			_scrollX = w;
	}

	protected float GetScrollX() {
		return -_scrollX;
	}

	protected void ScrollExec(float w, float h) {

		// When not dragging, a press may start a drag; otherwise any leftover velocity keeps the
		// view gliding.
		if (!_isClick) {
			
			if (Input.GetMouseButtonDown(0)) {

				Vector2 vec = Lib.MousePositionToViewPortPoint(Input.mousePosition);
				
				// A press starts a drag only when 1 minus the converted y is at most h; other
				// presses are ignored.
				if (1f - vec.y <= h) {
					_isClick = true;
					_scrollPosition = Input.mousePosition;
				}
			}
			else {
				if (_scrollAddX != 0f) {
					// Each glide frame moves by 10% of the velocity and removes half of that
					// amount, so velocity decays by 5% per frame: 1.0 becomes 0.95, then 0.9025,
					// and is zeroed once it is within ±0.01.
					float s = _scrollAddX * 0.1f;
					
					SetScrollX(_scrollX - s, w);
					
					_scrollAddX -= s * 0.5f;
					
					if (_scrollAddX <= 0.01f && _scrollAddX >= -0.01f)
						_scrollAddX = 0f;
				}
			}
		}
		else {
			
			// The release frame still applies this frame's delta below, and that delta stays in
			// _scrollAddX as the starting velocity for the glide.
			if (Input.GetMouseButtonUp(0)) {
				_isClick = false;
			}
			
			Vector2 nowVec = Input.mousePosition;
			// Only the change since the last frame is converted, and the stored position is
			// refreshed so the next frame measures from here.
			Vector2 vec = Lib.MousePositionToViewPortPoint(nowVec - _scrollPosition);
			
			_scrollPosition = Input.mousePosition;
			_scrollAddX = vec.x;
			
			// Because the delta is subtracted, moving the pointer toward positive x lowers
			// _scrollX.
			SetScrollX(_scrollX - _scrollAddX, w);
		}
	}

	// event animation
	protected void EventAnimation(float px, float py, float pw, float ph, Texture texture,
		float start_gx, float start_gy, float start_gw, float start_gh, float end_gx, float end_gy, float end_gw, float end_gh, int count, int count_max) {

		float gx, gy, gw, gh;

		// Each source-rect value is interpolated linearly by count/count_max: gx going from 0 to
		// 0.5 at count 4 of 10 gives 0.2. Counts at or past count_max snap to the end rect, which
		// also covers count_max 0 with a non-negative count.
		if (count < count_max) {

			if (start_gx != end_gx) gx = start_gx + (end_gx - start_gx) / count_max * count;
			else gx = start_gx;

			if (start_gy != end_gy) gy = start_gy + (end_gy - start_gy) / count_max * count;
			else gy = start_gy;

			if (start_gw != end_gw) gw = start_gw + (end_gw - start_gw) / count_max * count;
			else gw = start_gw;

			if (start_gh != end_gh) gh = start_gh + (end_gh - start_gh) / count_max * count;
			else gh = start_gh;
		}
		else {
			gx = end_gx;
			gy = end_gy;
			gw = end_gw;
			gh = end_gh;
		}

		DrawTexture(px, py, pw, ph, texture, gx, gy, gw, gh);
	}

	/// <summary>
	/// Restarts the timer even when the same message is already showing.
	/// </summary>
	public void StartStatusMessage(StatusMessageType type) {
		_statusMessageType = type;
		_statusMessageTimer = 0f;
	}

	protected void InitStatusMessage() {
		_statusMessageType = StatusMessageType.None;
		_statusMessageTimer = 0f;
	}

	protected void StatusMessageExec() {

		if (_statusMessageType == StatusMessageType.None) return;

		_statusMessageTimer += Time.deltaTime;

		if (_statusMessageTimer >= Def.StatusMessageShowTime) {
			InitStatusMessage();
		}
	}

	protected virtual void DrawStatusMessage() {
	}

	// show subcamera
	public void ShowSubCamera(Vector3 position, Quaternion rotation) {
		// Nothing in this class assigns _subCamera, so these camera methods act only after other
		// code sets it.
		if (_subCamera) {
			_subCamera.camera.enabled = true;
			_subCamera.transform.position = position;
			_subCamera.transform.rotation = rotation;
		}
	}

	// check showing subcamera
	public bool IsShowSubCamera() {
		if (_subCamera) return _subCamera.camera.enabled;
		return false;
	}

	// hide subcamera
	public void HideSubCamera() {
		if (_subCamera) {
			_subCamera.camera.enabled = false;
		}
	}

	// set weathertype
	protected void SetWeatherType(WeatherType weatherType) {
		// weather skybox
		_mainCamera.SetSkybox(weatherType);

		// weather particle
		CreateWeatherParticle(weatherType);

		// The field is set after the skybox and particle calls, so during those calls _weatherType
		// still holds the previous weather.
		_weatherType = weatherType;
	}

	// create weather particle
	protected void CreateWeatherParticle(WeatherType type) {

		ParticleType particleType = ParticleType.None;
		Vector3 position;

		// Only Rain, Snow and Snowstorm create a particle; other weather types return here and
		// leave _weatherParticleObj as it was.
		switch (type) {
			case WeatherType.Rain:
				particleType = ParticleType.Rain;
				position = new Vector3(0, 50, 0);
				break;
			case WeatherType.Snow:
				particleType = ParticleType.Snow;
				position = new Vector3(0, 50, 0);
				break;
			case WeatherType.Snowstorm:
				particleType = ParticleType.Snowstorm;
				position = new Vector3(-10, 25, -20);
				break;
			default:
				return;
		}

		if (!ParticleType.None.Equals(particleType)) {

			GameObject obj = _generator.InstantiateParticle(particleType, position);

			if (obj) {
				// Because the particle is parented under the stage, RemoveStageObject destroys it
				// too.
				obj.transform.parent = _stageTransform;
				_weatherParticleObj = obj;
			}
		}
	}

	// create stage object
	protected virtual void CreateStageObject(List<string[]> stageData) {
	}

	// remove stage object
	protected void RemoveStageObject() {

		// Camera rotation, BGM pitch and camera effects are reset before the stage is torn down.
		Camera.main.transform.rotation = Quaternion.Euler(0, 0, 0);
		_sound.ResetBgmPitch();
		_mainCamera.ResetCameraEffect();

		// clear event list
		_listEventObject.Clear();

		// remove member all
		RemoveMemberAll();

		// destroy stage object
		foreach (Transform child in _stageTransform) {
			// Destroy takes effect at the end of the frame, so destroying children while iterating
			// the transform does not skip any.
			Destroy(child.gameObject);
		}

		// unload unused asset
		Lib.UnloadUnusedAssets();
	}

	protected void RemoveStageObjectAtName(string name) {

		// destroy stage object
		foreach (Transform child in _stageTransform) {
			// Every direct child with a matching name is destroyed, not just the first one;
			// grandchildren are not checked.
			if (child.name == name) {
				Destroy(child.gameObject);
			}
		}
	}

	protected void RemoveStageObjectAtTag(string tag) {

		// destroy stage object
		foreach (Transform child in _stageTransform) {
			if (child.tag == tag) {
				Destroy(child.gameObject);
			}
		}
	}

	// create sea
	protected void CreateSea(Vector3 position) {
		GameObject obj = _generator.InstantiateSea(position);
		if (obj) obj.transform.parent = _stageTransform;
	}

	// create ground
	protected void CreateGround(string[] line) {
		// Uses int.Parse and float.Parse directly, so a missing column throws instead of
		// defaulting. Floats are parsed with the invariant culture, so "1.5" reads the same under
		// every device locale.
		GroundType type = (GroundType)int.Parse(line[(int)GroundDataLayout.Type]);
		float x = float.Parse(line[(int)GroundDataLayout.X], CultureInfo.InvariantCulture);
		float y = float.Parse(line[(int)GroundDataLayout.Y], CultureInfo.InvariantCulture);
		float z = float.Parse(line[(int)GroundDataLayout.Z], CultureInfo.InvariantCulture);

		GameObject obj = _generator.InstantiateGround(type, new Vector3(x, y, z));
		if (obj) obj.transform.parent = _stageTransform;
	}

	// create maincamera
	protected void CreateMainCamera(string[] line) {
		// The columns give position, Euler angles and a weather id. The weather is applied last
		// through SetWeatherType, which also swaps the skybox and the particle.
		float px = float.Parse(line[(int)MainCameraDataLayout.X], CultureInfo.InvariantCulture);
		float py = float.Parse(line[(int)MainCameraDataLayout.Y], CultureInfo.InvariantCulture);
		float pz = float.Parse(line[(int)MainCameraDataLayout.Z], CultureInfo.InvariantCulture);
		float rx = float.Parse(line[(int)MainCameraDataLayout.AngleX], CultureInfo.InvariantCulture);
		float ry = float.Parse(line[(int)MainCameraDataLayout.AngleY], CultureInfo.InvariantCulture);
		float rz = float.Parse(line[(int)MainCameraDataLayout.AngleZ], CultureInfo.InvariantCulture);

		WeatherType weatherType = (WeatherType)int.Parse(line[(int)MainCameraDataLayout.WeatherType]);

		_mainCamera.SetPosition(new Vector3(px, py, pz));
		_mainCamera.SetRotation(new Vector3(rx, ry, rz));

		SetWeatherType(weatherType);
	}

	// create obstacle
	protected void CreateObstacle(string[] line) {

		float x = float.Parse(line[(int)ObstacleDataLayout.X], CultureInfo.InvariantCulture);
		float y = float.Parse(line[(int)ObstacleDataLayout.Y], CultureInfo.InvariantCulture);
		float z = float.Parse(line[(int)ObstacleDataLayout.Z], CultureInfo.InvariantCulture);
		// bool.Parse accepts "true" or "false" in any letter case and throws on anything else.
		bool isRespawn = bool.Parse(line[(int)ObstacleDataLayout.Respawn]);
		int num = int.Parse(line[(int)ObstacleDataLayout.Num]);
		// num columns starting at Type1 list the candidate types. The respawn branch accepts num
		// 0, but the random branch needs num of at least 1 because it indexes types.
		ObstacleType[] types = new ObstacleType[num];
		
		for (int i = 0; i < num; i++) {
			int ofs = (int)ObstacleDataLayout.Type1 + i;
			types[i] = (ObstacleType)int.Parse(line[ofs]);
		}
		
		// check respawn
		if (isRespawn) {
			
			// A respawn point receives every candidate type and spawns nothing itself at this
			// point.
			GameObject obj = _generator.InstantiateRespawn(RespawnType.Obstacle, new Vector3(x, y, z));
			
			if (obj) {
				obj.transform.parent = _stageTransform;
				
				RespawnObstacle script = obj.GetComponent<RespawnObstacle>();
				if (script) {
					for (int i = 0; i < num; i++) {
						script.AddObjectType(types[i]);
					}
				}
			}
		}
		else {
			// ランダムでオブジェクト生成
			int rnd = UnityEngine.Random.Range(0, num);
			// Random.Range over ints excludes the max, so each of the num entries is equally
			// likely. A None entry spawns nothing, so with two entries, one of them None, the spot
			// stays empty half the time.
			ObstacleType randType = types[rnd];
			if (!ObstacleType.None.Equals(randType)) {
				
				GameObject obj = _generator.InstantiateObstacle(randType, new Vector3(x, y, z));
				if (obj) obj.transform.parent = _stageTransform;
			}
		}
	}

	// create itembox
	protected void CreateItemBox(string[] line) {

		// Unlike CreateObstacle, columns are read through GetStageLayout*, so a short line yields
		// 0 or false instead of throwing; a missing Num column gives num 0.
		float x = GetStageLayoutFloat(line, (int)ItemDataLayout.X);
		float y = GetStageLayoutFloat(line, (int)ItemDataLayout.Y);
		float z = GetStageLayoutFloat(line, (int)ItemDataLayout.Z);
		bool isRespawn = GetStageLayoutBool(line, (int)ItemDataLayout.Respawn);
		int num = GetStageLayoutInt(line, (int)ItemDataLayout.Num);
		ItemBoxType[] types = new ItemBoxType[num];
		
		for (int i = 0; i < num; i++) {
			int ofs = (int)ItemDataLayout.Type1 + i;
			types[i] = (ItemBoxType)GetStageLayoutInt(line, ofs);
		}
		
		// check respawn
		if (!isRespawn) {
			
			// num must be at least 1 here. None entries are not filtered out as in CreateObstacle;
			// they are passed to the generator and to SetItemBoxType.
			int rnd = UnityEngine.Random.Range(0, num);
			GameObject obj = _generator.InstantiateItemBox(types[rnd], new Vector3(x, y, z));
			
			if (obj) {
				obj.transform.parent = _stageTransform;
				// Expects the spawned object to carry an ItemBox component; the chosen type is set
				// on it after spawning.
				obj.GetComponent<ItemBox>().SetItemBoxType(types[rnd]);
			}
		}
		else {
			
			GameObject obj = _generator.InstantiateRespawn(RespawnType.ItemBox, new Vector3(x, y, z));
			
			if (obj) {
				obj.transform.parent = _stageTransform;
				
				RespawnItemBox script = obj.GetComponent<RespawnItemBox>();
				if (script) {
					for (int i = 0; i < num; i++) {
						script.AddObjectType(types[i]);
					}
				}
			}
		}
	}

	// create backgropund
	protected void CreateBackGround(string[] line) {
		// The type column uses int.Parse directly while the other columns fall back to 0, so a
		// line without scale columns creates the background at scale zero.
		BackGroundType type = (BackGroundType)int.Parse(line[(int)BackGroundDataLayout.Type]);
		float x = GetStageLayoutFloat(line, (int)BackGroundDataLayout.X);
		float y = GetStageLayoutFloat(line, (int)BackGroundDataLayout.Y);
		float z = GetStageLayoutFloat(line, (int)BackGroundDataLayout.Z);
		float sx = GetStageLayoutFloat(line, (int)BackGroundDataLayout.ScaleX);
		float sy = GetStageLayoutFloat(line, (int)BackGroundDataLayout.ScaleY);
		float sz = GetStageLayoutFloat(line, (int)BackGroundDataLayout.ScaleZ);
		
		GameObject obj = _generator.InstantiateBackGround(type, new Vector3(x, y, z));
		
		if (obj) {
			obj.transform.parent = _stageTransform;
			obj.transform.localScale = new Vector3(sx, sy, sz);
		}
	}

	protected virtual void CreateData(string[] line) {
	}

	// set AI at member
	public void SetMemberAI(GameObject characterObj, AIPerformance aiPerformance) {
		
		// create searchview
		GameObject svObj = _generator.InstantiateSearchView();
		// The AI is added only when a search view was created. The view is parented to the
		// character at its local origin, so it moves with the character.
		if (svObj) {
			svObj.transform.parent = characterObj.transform;
			svObj.transform.localPosition = Vector3.zero;
			
			SearchView sv = svObj.GetComponent<SearchView>();
			
			if (sv) {
				sv.InitSearchView(characterObj);
			}
			
			AI ai = characterObj.AddComponent<AI>();
			if (ai) {
				ai.SetCharacterObj(characterObj);
				ai.SetPerformance(aiPerformance);

				// characterObj must carry a Character component. The AI and the character are
				// linked both ways, and the AI's personality comes from the character type.
				Character character = characterObj.GetComponent<Character>();
				character._AI = ai;

				ai.SetPersonality(character.GetCharacterType());

				// sv is assigned even when it is null, which happens if the view has no SearchView
				// component.
				ai._searchView = sv;
			}
		}
	}

	// create eventobject
	protected virtual void CreateEventObject(string[] line) {
	}

	// GetEventObject
	protected EventObject GetEventObject(EventObjectType type) {

		// Returns the first object of the given type in list order, or null when none is
		// registered.
		foreach (EventObject script in _listEventObject) {
			if (type.Equals(script.GetEventObjectType())) {
				return script;
			}
		}
		
		return null;
	}

	// GetStageLayoutInt
	protected int GetStageLayoutInt(string[] line, int ofs) {

		// Indices out of range, whether negative or past the end, return 0; text that is in range
		// but not a number still throws from int.Parse.
		if (ofs >= 0 && ofs < line.Length) {
			return int.Parse(line[ofs]);
		}

		return 0;
	}

	// GetStageLayoutFloat
	protected float GetStageLayoutFloat(string[] line, int ofs) {

		if (ofs >= 0 && ofs < line.Length) {
			return float.Parse(line[ofs], CultureInfo.InvariantCulture);
		}

		return 0f;
	}

	// GetStageLayoutBool
	protected bool GetStageLayoutBool(string[] line, int ofs) {

		if (ofs >= 0 && ofs < line.Length) {
			// A missing column reads as false; text that is present must be "true" or "false" in
			// any letter case.
			return bool.Parse(line[ofs]);
		}
		
		return false;
	}

	// add member
	public void AddMember(GameObject characterObj) {
		// Null or destroyed objects are ignored. The same object can be added twice, and it is
		// then counted twice by GetMemberNum.
		if (characterObj) _listMember.Add(characterObj);
	}

	// remove member all
	protected void RemoveMemberAll() {
		foreach(GameObject go in _listMember) {
			// Destroy is deferred to the end of the frame, but the list is cleared at once, so
			// later lookups find nothing.
			Destroy(go);
		}
		_listMember.Clear();
	}

	// get member num
	public int GetMemberNum() {
		int num = 0;
		foreach(GameObject go in _listMember) {
			// Destroyed members stay in the list until RemoveMemberAll, so they are skipped.
			if (!go) continue;
			Character character = go.GetComponent<Character>();
			// Every live member must have a Character; members in the Death state are left out of
			// the count.
			if (!CharacterState.Death.Equals(character.GetState())) {
				num++;
			}
		}
		return num;
	}

	// get player gameobject
	public GameObject GetPlayerObj() {
		foreach(GameObject go in _listMember) {
			if (go) {
				Character character = go.GetComponent<Character>();
				// Returns the first player in list order; when there are several, the later ones
				// are never returned.
				if (character && character.IsPlayer()) return go;
			}
		}
		return null;
	}

	// get boss gameobject
	public GameObject GetBossObj() {
		foreach(GameObject go in _listMember) {
			if (go) {
				Character character = go.GetComponent<Character>();
				if (character && character.IsBoss()) return go;
			}
		}
		return null;
	}

	// get memberlist gameobject at
	public GameObject GetMemberObj(int ofs) {
		// May return a destroyed entry, which compares equal to null in Unity.
		if (ofs >= 0 && ofs < _listMember.Count)
			return _listMember[ofs];
		return null;
	}

	// get memberlist character at
	public Character GetMemberCharacter(int ofs) {
		if (ofs >= 0 && ofs < _listMember.Count) {
			GameObject go = _listMember[ofs];
			if (go) return go.GetComponent<Character>();
		}
		return null;
	}

	// get memberlist characterobj at character type
	public GameObject GetMemberCharacterObj(CharacterType characterType) {
		foreach(GameObject go in _listMember) {
			if (!go) continue;
			Character character = go.GetComponent<Character>();
			// Unlike GetPlayerObj, this does not check the Character for null, so every live
			// member needs one.
			if (character.GetCharacterType().Equals(characterType)) {
				return go;
			}
		}
		return null;
	}

	// get player character
	public Character GetPlayerCharacter() {
		GameObject go = GetPlayerObj();
		if (go) {
			return go.GetComponent<Character>();
		}
		return null;
	}

	// get boss character
	public Character GetBossCharacter() {
		GameObject go = GetBossObj();
		if (go) {
			return go.GetComponent<Character>();
		}
		return null;
	}

	// set player character id
	public void SetPlayerCharacterId(int id) {
		_playerCharacterId = id;
	}

	// get player character id
	public int GetPlayerCharacterId() {
		return _playerCharacterId;
	}

	// get lockon object
	public GameObject GetLockOnObj() {
		return _lockOnObj;
	}

	// set lockon object
	public void SetLockOnObj(GameObject go) {
		_lockOnObj = go;
		// Each new lock-on restarts its animation count at 30.
		_lockOnAnimationCount = 30;
	}

	// reset lockon object
	public void ResetLockOnObj() {
		_lockOnObj = null;
	}

	// set timescale
	public void SetTimeScale(float timeScale) {
		Time.timeScale = timeScale;
	}

	// set pause
	public void SetPause(bool yesno) {
		if (!yesno) {
			Time.timeScale = 1;
		}
		else {
			Time.timeScale = 0;
		}
	}

	// check pause
	public bool IsPause() {
		// Pause means timeScale is exactly 0, so SetTimeScale(0) also counts as paused and any
		// other value does not.
		if (Time.timeScale == 0) return true;
		return false;
	}

	protected virtual void InitSaveData() {
		// EndInit is written last, so the defaults are written only while the flag is unset and
		// later settings are never reset.
		if (!LoadDataBool(SaveDataType.EndInit)) {
			
			SaveDataBool(SaveDataType.Mute, false);
			SaveDataBool(SaveDataType.EndTutorial, false);
			
			SaveDataBool(SaveDataType.EndInit, true);
		}
	}

	// save data bool
	public void SaveDataBool(SaveDataType type, bool yesno) {
		if (type.IsBool()) {
			// Bools are stored as their ToString text, "True" or "False"; types that fail IsBool
			// are skipped without any error.
			PlayerPrefs.SetString(type.ToString(), yesno.ToString());
		}
	}

	// save data int
	public void SaveDataInt(SaveDataType type, int num) {
		if (type.IsInt()) {
			PlayerPrefs.SetInt(type.ToString(), num);
		}
	}

	// load data bool
	public bool LoadDataBool(SaveDataType type) {
		if (type.IsBool()) {
			string key = type.ToString();
			bool yesno;
			// A missing key or text that does not parse leaves yesno false, so an unset flag reads
			// as false.
			bool.TryParse(PlayerPrefs.GetString(key), out yesno);
			return yesno;
		}
		return false;
	}

	// load data int
	public int LoadDataInt(SaveDataType type) {
		if (type.IsInt()) {
			string key = type.ToString();
			return PlayerPrefs.GetInt(key);
		}
		return 0;
	}

	// set gamemode
	public void SetGameMode(GameMode mode) {
		_gameMode = mode;
	}

	// get gamemode
	public GameMode GetGameMode() {
		return _gameMode;
	}

	// set gamemode state
	public void SetGameModeState(int state) {
		_gameModeState = state;
	}

	// get gamemode state
	public int GetGameModeState() {
		return _gameModeState;
	}

	// get phase
	public int GetPhase() {
		return _phase;
	}

	// get score max
	protected virtual int GetScoreMax() {
		return 0;
	}

	// set score
	protected void SetScore(int num) {
		// Clamps the score to 0..GetScoreMax(): with a max of 100, a score of 90 plus 20 stores
		// 100. The base GetScoreMax returns 0, so the score stays 0 unless a subclass overrides
		// it.
		if (num > GetScoreMax()) num = GetScoreMax();
		else if (num < 0) num = 0;
		_score = num;
	}

	// get score
	protected int GetScore() {
		return _score;
	}

	// add score
	public virtual void AddScore(int score) {
		SetScore(_score + score);
	}

	// get timer
	public float GetTimer() {
		return _timer;
	}

	// update audio listener
	protected void UpdateAudioListener() {
		
		GameMode mode = GetGameMode();
		
		// In Battle or Tutorial the listener follows the player and stays put when no player
		// exists; other modes pin it to the origin.
		if (GameMode.Battle.Equals(mode) ||
		    GameMode.Tutorial.Equals(mode)) {
			
			GameObject playerObj = GetPlayerObj();
			
			if (playerObj) {
				_sound.SetPosition(playerObj.transform.position);
			}
		}
		else {
			_sound.SetPosition(Vector3.zero);
		}
	}

	// draw fps
	protected void DrawFPS() {
		
		GUI.contentColor = Color.black;
		// Shows the rate implied by the last frame's time, not an average.
		GUI.Label(new Rect(Screen.width - 100, Screen.height - 60, 100, 30), "FPS : " + (1.0f / Time.deltaTime));
	}

	// is in screen
	public bool IsInScreen(float px, float py, float pw, float ph) {
		
		// Works in viewport units: the rect is accepted when its origin lies within one width or
		// height outside 0..1. For example, px -0.05 with pw 0.1 passes and px -0.2 fails; a zero
		// or negative size is rejected.
		if (pw > 0 && ph > 0 && px >= 0 - pw && px <= 1 + pw && py >= 0 - ph && py <= 1 + ph) {
			
			return true;
		}
		
		return false;
	}

	// draw texture
	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, float gx, float gy, float gw, float gh, Color color) {
		
		if (IsInScreen(px, py, pw, ph)) {
			
			// sx, syの調整
			Vector2 vec = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
			// Width and height go through the same viewport-to-screen conversion as the position,
			// which gives their size in pixels.
			Vector2 vec2 = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));
			
			if (texture != null) {
				
				Rect posRect = new Rect(vec.x, vec.y, vec2.x, vec2.y);
				// For example, gy 0 with gh 0.25 gives a source y of 0.75, which in bottom-up UV
				// space is the upper quarter of the texture.
				Rect texRect = new Rect(gx, 1 - (gy + gh), gw, gh);								// 反転しているので、(1 - (gy+gh))
				
				// OnGUI also runs for layout and input events; drawing only on Repaint avoids
				// extra draws within a frame.
				if (Event.current.type.Equals(EventType.Repaint)) {
					Graphics.DrawTexture(posRect, texture, texRect, 0, 0, 0, 0, color);
				}
			}
		}
	}
	
	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, float gx, float gy, float gw, float gh) {
		
		DrawTexture(px, py, pw, ph, texture, gx, gy, gw, gh, Def.ColorDefault);
	}
	
	public void DrawTexture(float px, float py, float pw, float ph, Texture texture, Color color) {
		
		// The full texture is the rect 0, 0, 1, 1 in UV space.
		DrawTexture(px, py, pw, ph, texture, 0f, 0f, 1f, 1f, color);
	}
	
	public void DrawTexture(float px, float py, float pw, float ph, Texture texture) {
		
		DrawTexture(px, py, pw, ph, texture, 0f, 0f, 1f, 1f, Def.ColorDefault);
	}
	
	protected void DrawTextureTile(float px, float py, float pw, float ph, Texture texture, int row, int col) {
		
		// Draws a grid of row by col tiles, stepping one tile size each time: row 2 and col 3 at
		// 0,0 with tiles 0.1 wide and high cover x 0..0.3 and y 0..0.2.
		for (int j = 0; j < row; j++) {
			
			for (int i = 0; i < col; i++) {
				
				DrawTexture(px + (i * pw), py + (j * ph), pw, ph, texture);
			}
		}
	}

	// draw button
	public bool DrawButton(float px, float py, float pw, float ph, Texture tex_normal, Texture tex_active, bool isRepeat) {

		if (IsInScreen(px, py, pw, ph)) {

			// sx, syの調整
			Vector2 vec = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
			Vector2 vec2 = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));
			
			// A style of its own (a blank one, as GUIStyle.none), since the images are set on it.
			GUIStyle guiStyle = new GUIStyle();
			Rect rect = new Rect(vec.x, vec.y, vec2.x, vec2.y);

			// In non-repeat mode the normal image is drawn separately and the button itself shows
			// only the pressed image; GUI.Button returns true on the frame a click completes.
			if (!isRepeat) {
				guiStyle.normal.background = null;
				guiStyle.active.background = (Texture2D)tex_active;
				
				if (tex_normal)
					DrawTexture(px, py, pw, ph, tex_normal);

				return GUI.Button(rect, (Texture)null, guiStyle);
			}
			else {
				
				// In repeat mode both images come from the style, and GUI.RepeatButton returns
				// true on every frame while the button is held.
				guiStyle.normal.background = (Texture2D)tex_normal;
				guiStyle.active.background = (Texture2D)tex_active;
				
				return GUI.RepeatButton(rect, (Texture)null, guiStyle);
			}
		}
		
		return false;
	}

	// draw button
	public bool DrawTextButton(float px, float py, float pw, float ph, string text) {

		// sx, syの調整
		Vector2 vec = Camera.main.ViewportToScreenPoint(new Vector2(px, py));
		Vector2 vec2 = Camera.main.ViewportToScreenPoint(new Vector2(pw, ph));

		// Unlike DrawButton there is no on-screen check, so the GUI control is always created.
		return GUI.Button(new Rect(vec.x, vec.y, vec2.x, vec2.y), text);

	}

	// move animation
	public Vector2 MoveAnimation(float start_x, float start_y, float end_x, float end_y, int count_max) {

		// Produces a triangle-wave offset, not a position: it rises from 0 to end minus start at
		// half the period and falls back to 0. With count_max 40 and a distance of 10, counts 10
		// and 30 both give 5. _animationCount is not advanced in this class, so the offset changes
		// only when other code changes it.
		int count_half = count_max / 2;
		int animationCount = _animationCount % count_max;
		float base_x = end_x - start_x;
		float base_y = end_y - start_y;
		float vx, vy;

		vx = vy = 0f;

		// An axis whose start and end are equal stays at 0.
		if (start_x != end_x) {
			if (animationCount < count_half) {
				vx = (base_x / count_half) * animationCount;
			}
			else {
				vx = base_x - (base_x / count_half) * (animationCount - count_half);
			}
		}

		if (start_y != end_y) {
			if (animationCount < count_half) {
				vy = (base_y / count_half) * animationCount;
			}
			else {
				vy = base_y - (base_y / count_half) * (animationCount - count_half);
			}
		}

		return new Vector2(vx, vy);
	}

	// scale up animation
	public Vector2 ScaleUpAnimation(float pw, float ph, int count_max, float scale) {

		// Applies the same triangle wave to size: it rises to pw*scale and ph*scale at half the
		// period, then falls back to 0.
		int count_half = count_max / 2;
		int animationCount = _animationCount % count_max;
		float w = pw * scale;
		float h = ph * scale;
		float vw, vh;

		if (animationCount < count_half) {
			vw = (w / count_half) * animationCount;
			vh = (h / count_half) * animationCount;
		}
		else {
			vw = w - (w / count_half) * (animationCount - count_half);
			vh = h - (h / count_half) * (animationCount - count_half);
		}

		return new Vector2(vw, vh);
	}

	public Vector2 ScaleUpAnimation(float pw, float ph) {

		return ScaleUpAnimation(pw, ph, Def.ScaleAnimationDefaultCount, Def.ScaleAnimationDefaultScale);
	}

	// space padding to left
	public string SpacePaddingToLeft(string s, int digit) {

		// Pads with leading spaces: "42" with digit 5 becomes "   42". Strings already that long,
		// or a digit of zero or less, are left unchanged.
		if (digit > 0) {
			while (s.Length < digit) s = " " + s;
		}

		return s;
	}

	public void DrawPytal() {
		
		// The sprite frame advances every 20 counts and wraps at Def.PytalAnimationMax.
		int animation = (_animationCount / 20) % Def.PytalAnimationMax;
		
		float alpha = Def.AlphaMax;
		int frame = 90;
		
		// Alpha stays full until count 90. After that it drops by an equal amount each count,
		// having fallen by about Def.AlphaMax by Def.PytalAnimationCountMax.
		if (_animationCount >= frame) {
			alpha -= Def.AlphaMax / (Def.PytalAnimationCountMax - frame) * (_animationCount - frame);
		}
		
		// There are twenty fixed pieces, with positions in viewport units: pieces 1 to 12 are
		// small, 13 to 16 middle and 17 to 20 big.
		for (int i = 1; i <= 20; i++) {

			PytalType type;
			float x, y, w, h;
			
			switch(i) {
			case 1:
				x = 0.0333f; y = 0.1f;   w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Red;
				break;
			case 2:
				x = 0.3f;    y = 0.15f;  w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Red;
				break;
			case 3:
				x = 0.6883f; y = -0.25f; w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Red;
				break;
			case 4:
				x = 0f;      y = -0.5f;  w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Yellow;
				break;
			case 5:
				x = 0.5883f; y = 0f;     w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Yellow;
				break;
			case 6:
				x = 0.9333f; y = 0.1f;   w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Yellow;
				break;
			case 7:
				x = 0.3667f; y = -0.1f;  w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Green;
				break;
			case 8:
				x = 0.7333f; y = -0.05f; w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Green;
				break;
			case 9:
				x = 0.8f;    y = -0.55f; w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Green;
				break;
			case 10:
				x = 0.6167f; y = -0.45f; w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Blue;
				break;
			case 11:
				x = 0.15f;   y = -0.05f; w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Blue;
				break;
			case 12:
				x = 0.2833f; y = -0.5f;  w = UI.PytalSmallPW;  h = UI.PytalSmallPH;  type = PytalType.Blue;
				break;
			case 13:
				x = 0.9f;    y = -0.1f;  w = UI.PytalMiddlePW; h = UI.PytalMiddlePH; type = PytalType.Red;
				break;
			case 14:
				x = 0.2333f; y = -0.2f;  w = UI.PytalMiddlePW; h = UI.PytalMiddlePH; type = PytalType.Yellow;
				break;
			case 15:
				x = 0.55f;   y = -0.2f;  w = UI.PytalMiddlePW; h = UI.PytalMiddlePH; type = PytalType.Green;
				break;
			case 16:
				x = 0.0667f; y = -0.25f; w = UI.PytalMiddlePW; h = UI.PytalMiddlePH; type = PytalType.Blue;
				break;
			case 17:
				x = 0.4667f; y = -0.35f; w = UI.PytalBigPW;    h = UI.PytalBigPH;    type = PytalType.Red;
				break;
			case 18:
				x = 0.4f;    y = -0.55f; w = UI.PytalBigPW;    h = UI.PytalBigPH;    type = PytalType.Yellow;
				break;
			case 19:
				x = 0.1833f; y = -0.4f;  w = UI.PytalBigPW;    h = UI.PytalBigPH;    type = PytalType.Green;
				break;
			case 20:
				x = 0.8333f; y = -0.35f; w = UI.PytalBigPW;    h = UI.PytalBigPH;    type = PytalType.Blue;
				break;
			default:
				return;
			}

			// Each piece moves (i % 5 + 1) * 0.0015 per count, so speeds differ. Piece 3 moves
			// 0.006 per count and, starting at y -0.25, reaches 0 after about 42 counts. Pieces
			// are skipped while still above the top edge.
			y += (i % 5 + 1) * 0.0015f * _animationCount;

			if (y >= 0f) {
				DrawPytalTexture(x, y, w, h, type, animation, alpha);
			}
		}
	}
	
	/// <summary>
	/// Hook for subclasses to render one piece; the base does nothing, so DrawPytal shows nothing
	/// unless this is overridden.
	/// </summary>
	protected virtual void DrawPytalTexture(float x, float y, float w, float h, PytalType type, int animation, float alpha) {
	}


}
