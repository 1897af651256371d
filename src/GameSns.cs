/*
 * Runs one island of the Sns edition. GameInit adds and fills the character, enemy, island and
 * treasure tables, and InitSaveData writes first-run defaults. GameStart reads the saved stage
 * number, builds that island from its layout rows and enters the battle state. GameExec then polls
 * each frame: a boss death leads through Victory and GoNextIsland to a reload of the scene with
 * the stage number raised, while time over or the player's death ends in a result. Level,
 * experience, stage and inventory counts live in PlayerPrefs under the Sns keys; coins and
 * equipment go through the base save data.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sns edition controller: loads the tables, builds the island's stage from its layout file,
/// spawns the player and starts the battle, and ends it (victory, time over, game over).
/// </summary>
public class GameSns : GameController {

	// PlayerPrefs keys with no SaveDataType entry
	protected const string SaveKeyLv = "SnsLv";
	protected const string SaveKeyEx = "SnsEx";
	protected const string SaveKeyStage = "SnsStage";
	/// <summary>
	/// Prefix only: each inventory kind is stored under this key followed by its InventoryItemType
	/// name, as GetInventoryItemNum and SetTreasureItem build it.
	/// </summary>
	protected const string SaveKeyInventory = "SnsInventory";

	public CharacterTable _characterTable;
	public EnemyTable _enemyTable;
	protected IslandTable _islandTable;
	protected TreasureTable _treasureTable;

	/// <summary>
	/// Read from SaveKeyStage in GameStart; it picks the island, sets the enemy level through
	/// GetEnemyLevel and is saved plus one when moving on.
	/// </summary>
	protected int _stageNo;
	protected IslandTableData _islandData;
	/// <summary>
	/// Coins gained on this island only, reset in GameStart; AddResultCoin also adds each gain to
	/// the saved total.
	/// </summary>
	protected int _resultCoin;
	/// <summary>
	/// Frame on which GameExec applies the saved equipment; GameStart sets it to the frame after
	/// its own.
	/// </summary>
	protected int _equipFrame;
	/// <summary>
	/// Set once the camera is switched to follow a fall into the sea, so GameExec makes that switch
	/// only once.
	/// </summary>
	protected bool _isFallCamera;

	// edition取得
	public override Edition GetEdition() {
		return Edition.Sns;
	}

	// get score max
	protected override int GetScoreMax() {
		return SnsDef.ScoreMax;
	}

	// 初期化 //
	protected override void GameInit() {
		base.GameInit();

		// Each table is added to this object and filled at once, so later lookups (island, boss
		// id, character data, treasure rolls) find filled tables.
		_characterTable = gameObject.AddComponent<CharacterTable>();
		_characterTable.CreateData();
		_enemyTable = gameObject.AddComponent<EnemyTable>();
		_enemyTable.CreateData();
		_islandTable = gameObject.AddComponent<IslandTable>();
		_islandTable.CreateData();
		_treasureTable = gameObject.AddComponent<TreasureTable>();
		_treasureTable.CreateData();
	}

	protected override void InitSaveData() {
		base.InitSaveData();

		// Sns first-run defaults, written once like the base's
		if (!LoadDataBool(SaveDataType.SnsEndInit)) {

			SaveDataInt(SaveDataType.SnsCoin, 0);
			// Defaults: Penguin as the character, nothing equipped, level LvMin, no experience and
			// stage 1.
			SaveDataInt(SaveDataType.SnsCharacterType, (int)CharacterId.Penguin);
			SaveDataInt(SaveDataType.SnsEquipSmashType, (int)InventoryItemType.None);
			SaveDataInt(SaveDataType.SnsEquipItemType, (int)InventoryItemType.None);
			PlayerPrefs.SetInt(SaveKeyLv, SnsDef.LvMin);
			PlayerPrefs.SetInt(SaveKeyEx, 0);
			PlayerPrefs.SetInt(SaveKeyStage, 1);

			// The flag is written last, so these defaults are written only while it is unset.
			SaveDataBool(SaveDataType.SnsEndInit, true);
		}
	}

	protected override void GameStart() {

		// RespawnPlayer makes the player in its Awake, so the id goes first
		SetPlayerCharacterId(LoadDataInt(SaveDataType.SnsCharacterType));

		// 島の決定
		_stageNo = PlayerPrefs.GetInt(SaveKeyStage);
		// Its islandType names the layout file, and its battleTime and enemyTableNo are used for
		// the rest of the battle.
		_islandData = _islandTable.GetIslandData(_stageNo);

		List<string[]> stageData = Lib.GetTextData(SnsDef.DataFolder + "Stage_" + _islandData.islandType.ToString());
		// With no layout data for the island type, no stage objects, player or respawns are made,
		// but the sea and the battle still start.
		if (stageData != null) {
			CreateStageObject(stageData);
		}

		CreateSea(Vector3.zero);

		_mainCamera.SetStateTracePlayer();
		_sound.PlayBGM(BGM.GameMap);

		InitStatusMessage();
		_resultCoin = 0;
		// GameExec compares this timer against battleTime, so it restarts at zero for each island.
		_timer = 0f;
		// equipment goes on next frame, after the player's Start (its Reset clears drinks and capsules)
		_equipFrame = Time.frameCount + 1;

		SetGameMode(GameMode.Battle);
		SetGameModeState((int)BattleState.BattleNow);
	}

	protected override void GameExec() {
		base.GameExec();

		// Nothing below runs outside Battle mode, so once SetResult switches to Result this method
		// only does the base's work.
		if (!GameMode.Battle.Equals(GetGameMode())) return;

		if (GetGameModeState() == (int)BattleState.BattleNow) {

			// Equality means equipment is tried on exactly one frame; a later frame never retries
			// it, even if the player object did not exist then.
			if (Time.frameCount == _equipFrame) {
				SetEquipment();
			}

			Character boss = GetBossCharacter();
			Character player = GetPlayerCharacter();

			// The checks run in this order, so in the same frame a boss death wins over a time-out
			// or a player death; Victory then starts its own timer.
			if (boss && CharacterState.Death.Equals(boss.GetState())) {
				SetGameModeState((int)BattleState.Victory);
				_timer = 0f;
				_sound.PlayBGM(BGM.Victory);
			}
			else if (_timer >= _islandData.battleTime) {
				// Example: with a battleTime of 180, the first frame on which _timer reaches 180
				// ends in TimeOver; SetResult leaves Battle mode, so these checks stop.
				SetResult(ResultState.TimeOver);
			}
			else if (player && CharacterState.Death.Equals(player.GetState())) {
				SetResult(ResultState.GameOver);
			}
			else if (player && CharacterState.FallSea.Equals(player.GetState()) && !_isFallCamera) {
				// 落下追尾, until the result camera takes over
				_mainCamera.SetStateTraceFallSea(player.gameObject);
				_isFallCamera = true;
			}
		}
		else if (GetGameModeState() == (int)BattleState.Victory && _timer >= SnsDef.VictoryTimeMax) {
			SetGameModeState((int)BattleState.GoNextIsland);
			_timer = 0f;
		}
		else if (GetGameModeState() == (int)BattleState.GoNextIsland && _timer >= SnsDef.GoNextIslandTimeMax) {
			GoNextIsland();
		}
	}

	// 次の島へ: the score goes to the leaderboard, the island record goes up by one and the scene starts again
	protected void GoNextIsland() {
		// The score is sent here as well as in SetResult, so a cleared island reaches the
		// leaderboard without a result screen.
		SendScore();
		// Example: clearing stage 3 saves 4, which the reloaded scene's GameStart reads to choose
		// its island.
		PlayerPrefs.SetInt(SaveKeyStage, _stageNo + 1);
		Application.LoadLevel("SceneSns");
	}

	// 結果へ
	protected void SetResult(ResultState state) {
		SetGameMode(GameMode.Result);
		SetGameModeState((int)state);
		// Ground sinks by this timer
		_timer = 0f;

		SendScore();

		_mainCamera.SetStateResult();
	}

	// スコアをリーダーボードへ
	protected void SendScore() {
		LeaderboardSns board = LeaderboardSns.HighScore;
		// Only the HighScore board is used; its production or sandbox id is picked by
		// _gree.IsProduction.
		_gree.SendLeaderboard(_gree.IsProduction() ? board.GetProductionID() : board.GetSandboxID(), GetScore());
	}

	// 装備をプレイヤーに
	protected void SetEquipment() {
		GameObject playerObj = GetPlayerObj();
		if (!playerObj) return;

		Character player = playerObj.GetComponent<Character>();

		// Only one enhancement item is applied; None or any kind not listed here has no effect.
		switch ((InventoryItemType)LoadDataInt(SaveDataType.SnsEquipItemType)) {
			case InventoryItemType.EnhanceMagnet:
				GameObject obj = _generator.InstantiateMagnetEffect(playerObj.transform.position);
				if (obj) {
					// Parented to the player so the magnet effect follows it.
					obj.transform.parent = playerObj.transform;
					// 60秒間 (the item's text)
					Destroy(obj, 60f);
				}
				break;
			case InventoryItemType.EnhanceStrongDrink:
				player.UseDrink(DrinkType.StrongDrink);
				break;
			case InventoryItemType.EnhanceSuperCapsule:
				player.UseCapsule(CapsuleType.SuperBig);
				break;
		}

		// SmashSuper* becomes the player's skill smash at Super grade
		SmashType smashType = ((InventoryItemType)LoadDataInt(SaveDataType.SnsEquipSmashType)).GetSmashType();
		if (smashType != SmashType.None) {
			player.SetSkillSmashType(smashType, SmashGrade.Super);
		}
	}

	protected override void GameGUI() {
		DrawPlayerSmash();
		DrawStatusMessage();
	}

	// プレイヤーのスマッシュ窓: over the player's character; a press fires the equipped smash, or else the skill
	protected void DrawPlayerSmash() {

		Character player = GetPlayerCharacter();
		// Drawn only while the battle is running; victory, result and other modes show no smash
		// window.
		if (!player || !GameMode.Battle.Equals(GetGameMode()) || GetGameModeState() != (int)BattleState.BattleNow) return;

		bool isEquip = player.IsEquipSmash();
		// An equipped smash comes before the skill smash, both for what is drawn and for what a
		// press uses.
		SmashType type = isEquip ? player.GetEquipSmashType() : player.GetSkillSmashType();
		if (SmashType.None.Equals(type)) return;

		Vector3 pos = Camera.main.WorldToViewportPoint(player.transform.position);
		float px = pos.x - SnsUI.PlayerSmashBasePX;
		// Viewport y grows upward while GUI y grows downward, so 1 - y flips it. Example: a player
		// at viewport y 0.3 gives py = 0.7 minus PlayerSmashBasePY.
		float py = 1f - pos.y - SnsUI.PlayerSmashBasePY;

		if (DrawButton(px, py, SnsUI.PlayerSmashWindowPW, SnsUI.PlayerSmashWindowPH, GetTexture(ImageNo.PlayerSmash), null, false)) {
			if (isEquip) player.UseEquipSmash();
			else player.UseSmashSkill();
		}

		// Wing to Glove have an icon per grade; the other kinds (skills) show the equip image
		ImageNo icon = ImageNo.PlayerEquipSmash;
		if (type >= SmashType.Wing && type <= SmashType.Glove) {
			// Relies on enum order: the offset of type from Wing is added to SmashWing or
			// SmashSuperWing, so the kind one after Wing maps to the image one after. The Super
			// icon is shown only for a Super-grade skill smash, never for an equipped one.
			icon = (!isEquip && SmashGrade.Super.Equals(player.GetSkillSmashGrade()) ? ImageNo.SmashSuperWing : ImageNo.SmashWing) + (type - SmashType.Wing);
		}
		float ix = px + SnsUI.PlayerSmashIconPX;
		float iy = py + SnsUI.PlayerSmashIconPY;
		DrawTexture(ix, iy, SnsUI.PlayerSmashIconPW, SnsUI.PlayerSmashIconPH, GetTexture(icon));
		// The NG image is drawn over the icon while the active smash can't be used.
		if (isEquip ? !player.IsCanUseEquipSmash() : !player.IsCanUseSmashSkill()) {
			DrawTexture(ix, iy, SnsUI.PlayerSmashIconPW, SnsUI.PlayerSmashIconPH, GetTexture(ImageNo.SmashNG));
		}

		// the equipped smash counts one; the skill has no count
		if (isEquip) {
			DrawTexture(px + SnsUI.PlayerSmashNumBgPX, py + SnsUI.PlayerSmashNumBgPY, SnsUI.PlayerSmashNumBgPW, SnsUI.PlayerSmashNumBgPH, GetTexture(ImageNo.SmashNumBg));
			DrawTexture(px + SnsUI.PlayerSmashNumPX, py + SnsUI.PlayerSmashNumPY, SnsUI.PlayerSmashNumPW, SnsUI.PlayerSmashNumPH, GetTexture(ImageNo.Number1));
		}
	}

	protected Texture GetTexture(ImageNo no) {
		// Textures come from the edition's texture folder, named by the ImageNo's ToStringExt.
		return Lib.LoadTexture(GetTextureFolder() + no.ToStringExt());
	}

	protected override void DrawStatusMessage() {

		ImageNo no;

		// Only these five message types have an image; any other type draws nothing.
		switch (_statusMessageType) {
			case StatusMessageType.AttackUp:	no = ImageNo.StatusMessageAttackUp;		break;
			case StatusMessageType.DefenseUp:	no = ImageNo.StatusMessageDefenseUp;	break;
			case StatusMessageType.SpeedUp:		no = ImageNo.StatusMessageSpeedUp;		break;
			case StatusMessageType.LevelUp:		no = ImageNo.StatusMessageLevelUp;		break;
			case StatusMessageType.Treasure:	no = ImageNo.StatusMessageTreasure;		break;
			default:
				return;
		}

		DrawTexture(UI.StatusMessagePX, UI.StatusMessagePY, UI.StatusMessagePW, UI.StatusMessagePH, GetTexture(no));
	}

	// create stage object
	protected override void CreateStageObject(List<string[]> stageData) {

		foreach (string[] line in stageData) {

			//1カラム目が数字でない行は飛ばす
			int id;
			if (!int.TryParse(line[0], out id)) {
				continue;
			}

			// Numeric ids that match no case are skipped like non-numeric rows.
			switch ((SnsStageObjectID)id) {
				case SnsStageObjectID.Ground:			CreateGround(line);			break;
				case SnsStageObjectID.Obstacle:			CreateObstacle(line);		break;
				case SnsStageObjectID.ItemBox:			CreateItemBox(line);		break;
				case SnsStageObjectID.BackGround:		CreateBackGround(line);		break;
				case SnsStageObjectID.MainCamera:		CreateMainCamera(line);		break;
				case SnsStageObjectID.RespawnPlayer:	CreateRespawnPlayer(line);	break;
				case SnsStageObjectID.RespawnEnemy:		CreateRespawnEnemy(line);	break;
				case SnsStageObjectID.RespawnCoin:		CreateRespawnCoin(line);	break;
				case SnsStageObjectID.RespawnBoss:		CreateRespawnBoss(line);	break;
				case SnsStageObjectID.EventObject:		CreateEventObject(line);	break;
				case SnsStageObjectID.Member:			CreateMember(line);			break;
			}
		}
	}

	// three columns from ofs as a vector
	protected Vector3 GetStageLayoutVector3(string[] line, int ofs) {
		// Example: ofs 2 reads columns 2, 3 and 4 as x, y and z.
		return new Vector3(GetStageLayoutFloat(line, ofs), GetStageLayoutFloat(line, ofs + 1), GetStageLayoutFloat(line, ofs + 2));
	}

	// create respawn player
	protected void CreateRespawnPlayer(string[] line) {
		// The player is made inside InstantiateRespawn (RespawnPlayer.Awake), in its default group
		GameObject obj = _generator.InstantiateRespawn(RespawnType.Player, GetStageLayoutVector3(line, (int)RespawnPlayerDataLayout.X));
		// Every stage object is parented under _stageTransform.
		if (obj) obj.transform.parent = _stageTransform;
	}

	// create respawn enemy
	protected void CreateRespawnEnemy(string[] line) {
		GameObject obj = _generator.InstantiateRespawn(RespawnType.Enemy, GetStageLayoutVector3(line, (int)RespawnEnemyDataLayout.X));
		if (obj) {
			obj.transform.parent = _stageTransform;
			// Columns give the group, then RespawnNum and RespawnMax, handed on as read.
			obj.GetComponent<RespawnEnemy>().Setting((GroupType)GetStageLayoutInt(line, (int)RespawnEnemyDataLayout.Type),
				GetStageLayoutInt(line, (int)RespawnEnemyDataLayout.RespawnNum),
				GetStageLayoutInt(line, (int)RespawnEnemyDataLayout.RespawnMax));
		}
	}

	// create respawn coin
	protected void CreateRespawnCoin(string[] line) {
		GameObject obj = _generator.InstantiateRespawn(RespawnType.Coin, GetStageLayoutVector3(line, (int)CoinDataLayout.X));
		if (obj) {
			obj.transform.parent = _stageTransform;
			// A second vector, read from RangeX on, is handed to the coin respawn's Init.
			obj.GetComponent<RespawnCoin>().Init(GetStageLayoutVector3(line, (int)CoinDataLayout.RangeX));
		}
	}

	// create respawn boss
	protected void CreateRespawnBoss(string[] line) {

		// only where the enemy table has a boss
		if (_enemyTable.GetBossCharacterID(GetEnemyTableNo()) <= 0) return;

		GameObject obj = _generator.InstantiateRespawn(RespawnType.Boss, GetStageLayoutVector3(line, (int)RespawnBossDataLayout.X));
		if (obj) {
			obj.transform.parent = _stageTransform;
			// 宝箱No = 島の種類
			obj.GetComponent<RespawnBoss>().Setting((GroupType)GetStageLayoutInt(line, (int)RespawnBossDataLayout.Type), (int)_islandData.islandType);
		}
	}

	// create eventobject
	protected override void CreateEventObject(string[] line) {
		GameObject obj = _generator.InstantiateEventObject(GetStageLayoutVector3(line, (int)EventObjectDataLayout.X),
			GetStageLayoutVector3(line, (int)EventObjectDataLayout.AngleX));
		if (obj) {
			obj.transform.parent = _stageTransform;
			EventObject script = obj.GetComponent<EventObject>();
			script.SetEventObjectType((EventObjectType)GetStageLayoutInt(line, (int)EventObjectDataLayout.EventObjectType));
			// Also kept in the inherited _listEventObject.
			_listEventObject.Add(script);
		}
	}

	// create member (AI character)
	protected void CreateMember(string[] line) {
		GameObject obj = _generator.InstantiateCharacterObj(GetStageLayoutVector3(line, (int)MemberSnsDataLayout.X));
		if (obj) {
			obj.transform.parent = _stageTransform;
			// AI is set only when CreateCharacter found the id; otherwise the object stays without
			// a character. Members get the enemy level.
			if (CreateCharacter(GetStageLayoutInt(line, (int)MemberSnsDataLayout.CharacterId), obj,
				(GroupType)GetStageLayoutInt(line, (int)MemberSnsDataLayout.Type), GetEnemyLevel())) {
				SetMemberAI(obj, GetAIPerformance());
			}
		}
	}

	// キャラクター作成 (null: not in the table)
	public CharacterSns CreateCharacter(int id, GameObject obj, GroupType group, int lv) {
		CharacterData data = _characterTable.GetCharacterData(id);
		// A miss in the table shows as characterType None, and no component is added then.
		if (CharacterType.None.Equals(data.characterType)) return null;

		CharacterSns c = obj.AddComponent<CharacterSns>();
		c.InitSns(group, id, data, lv);
		return c;
	}

	// player level
	public int GetLv() {
		// 0 if the key was never written; InitSaveData writes LvMin on the first run.
		return PlayerPrefs.GetInt(SaveKeyLv);
	}

	// 経験値加算: reaching SnsDef.ExMax for the level raises it (up to LvMax); the rest carries over
	public void AddExp(int exp) {
		int lv = GetLv();
		int ex = PlayerPrefs.GetInt(SaveKeyEx) + exp;
		int up = 0;
		// ExMax is indexed by the level being left. Example with ExMax[1] = 10 and ExMax[2] = 20:
		// at level 1 with 5 stored, adding 30 makes 35; 35 - 10 = 25 reaches level 2, then 25 - 20
		// = 5 reaches level 3, and 5 is stored. At LvMax the loop stops, so experience keeps
		// adding up.
		while (lv + up < SnsDef.LvMax && ex >= SnsDef.ExMax[lv + up]) {
			ex -= SnsDef.ExMax[lv + up];
			up++;
		}
		PlayerPrefs.SetInt(SaveKeyEx, ex);
		if (up > 0) LevelUp(lv + up, up);
	}

	// レベルアップ: LevelUp_1 to _3 for one, two, or three and more levels at once
	protected void LevelUp(int lv, int up) {
		PlayerPrefs.SetInt(SaveKeyLv, lv);
		Character player = GetPlayerCharacter();
		// Example: up 1 gives LevelUp_1 and up 5 is capped to LevelUp_3; this needs the three
		// particle types to be consecutive.
		_generator.InstantiateParticle(ParticleType.LevelUp_1 + Mathf.Min(up, 3) - 1, player.transform.position);
		StartStatusMessage(StatusMessageType.LevelUp);
		_sound.PlaySE(SE.LevelUp, player.transform.position);
		player.PlayAnimation(AnimationNo.LevelUp);
	}

	// enemy level = stage number
	public int GetEnemyLevel() {
		// Example: with an EnemyLvMax of 5, stage 7 gives 5.
		return Mathf.Clamp(_stageNo, SnsDef.LvMin, SnsDef.EnemyLvMax);
	}

	public int GetEnemyTableNo() {
		return _islandData.enemyTableNo;
	}

	// AI performance = enemy level, Level1 to Level5
	public AIPerformance GetAIPerformance() {
		// The clamped number is cast to the enum, so Level1 to Level5 must be consecutive values.
		return (AIPerformance)Mathf.Clamp(GetEnemyLevel(), (int)AIPerformance.Level1, (int)AIPerformance.Level5);
	}

	// コイン加算
	public void AddResultCoin(int value) {
		_resultCoin += value;
		// The coin is saved at once as well, so it is kept even when the island is not cleared.
		SaveDataInt(SaveDataType.SnsCoin, LoadDataInt(SaveDataType.SnsCoin) + value);
	}

	public int GetInventoryItemNum(InventoryItemType type) {
		// 0 for a kind never collected.
		return PlayerPrefs.GetInt(SaveKeyInventory + type.ToString());
	}

	// 宝箱の中身を抽選してインベントリへ
	public void SetTreasureItem(int treasureNo) {

		// One roll in [0, ProbabilityMax) is compared against running sums of the item
		// probabilities, items numbered from 1; the first sum that passes the roll wins. Example:
		// probabilities 30, 50 and 20 give sums 30, 80 and 100, so a roll of 45 picks item 2. If
		// no sum passes the roll, nothing is given.
		int rand = UnityEngine.Random.Range(0, SnsDef.ProbabilityMax);
		int prob = 0;

		for (int i = 1; i <= _treasureTable.GetTreasureNum(treasureNo); i++) {

			prob += _treasureTable.GetTreasureItemProbability(treasureNo, i);
			if (rand < prob) {
				InventoryItemType type = _treasureTable.GetTreasureItemType(treasureNo, i);
				// The stored count is capped at the kind's GetQuantityMax, so anything over the
				// cap is dropped.
				int num = Mathf.Min(GetInventoryItemNum(type) + _treasureTable.GetTreasureItemQuantity(treasureNo, i), type.GetQuantityMax());
				PlayerPrefs.SetInt(SaveKeyInventory + type.ToString(), num);
				return;
			}
		}
	}
}
