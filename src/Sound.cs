/*
 * Extension methods map BGM and SE enum values to resource names and load the clips from Resources
 * under Sounds/BGM/ or Sounds/SE/. A value without a name returns null from GetFileName, and
 * GetAudioClip then returns null without trying to load anything.
 */
using UnityEngine;

// バインド用クラス
public static class BGMExt {
	// 該当サウンドに対応したリソースパス
	public static string GetFileName(this BGM no) {
		// Only Title, GameMap and Victory have files; any other value returns null.
		switch (no) {
			case BGM.Title:			return "BGM_TITLE";
			case BGM.GameMap:		return "BGM_GAMEMAP";
			case BGM.Victory:		return "BGM_VICTORY";
			default:				return null;
		}
	}
	// リソースパスの取得とロード
	public static AudioClip GetAudioClip(this BGM no) {
		string path = GetFileName(no);
		if( path != null ) {
			// For example BGM.Title loads "Sounds/BGM/BGM_TITLE"; the as cast yields null if the
			// asset is missing or not an audio clip.
			return Resources.Load( "Sounds/BGM/" + path ) as AudioClip;
		} else {
			return null;
		}
	}
}

// バインド用クラス
public static class SEExt {
	// 該当サウンドに対応したリソースパス
	public static string GetFileName(this SE no) {
		// Several names differ from their enum names, for example Tornado maps to SE_HURRICANE,
		// StarExcellent to SE_STAR3 and LevelUp to SE_LVUP, so the file name has to come from this
		// table.
		switch (no) {
			case SE.Decision:		return "SE_DECISION";
			case SE.Error:			return "SE_ERROR";
			case SE.Bump:			return "SE_BUMP";
			case SE.Damage:			return "SE_DAMAGE";
			case SE.Explosion:		return "SE_EXPLOSION";
			case SE.FallSea:		return "SE_FALLSEA";
			case SE.ItemGet:		return "SE_ITEMGET";
			case SE.GoodEnd:		return "SE_GOODEND";
			case SE.Throw:			return "SE_THROW";
			case SE.Put:			return "SE_PUT";
			case SE.Heavy:			return "SE_HEAVY";
			case SE.Drill:			return "SE_DRILLATTACK";
			case SE.Freeze:			return "SE_FREEZE";
			case SE.Cannon:			return "SE_CANNON";
			case SE.Tornado:		return "SE_HURRICANE";
			case SE.TimeLess:		return "SE_TIMELESS";
			case SE.Water:			return "SE_WATER";
			case SE.Fly:			return "SE_FLY";
			case SE.Blow:			return "SE_BLOW";
			case SE.Fight:			return "SE_FIGHT";
			case SE.StarExcellent:	return "SE_STAR3";
			case SE.Recovery:		return "SE_RECOVERY";
			case SE.CutIn:			return "SE_CUTIN";
			case SE.VS:				return "SE_VS";
			case SE.Big:			return "SE_BIG";
			case SE.Small:			return "SE_SMALL";
			case SE.WolfSkill:		return "SE_WOLF_SKILL";
			case SE.ZombieSkill:	return "SE_ZOMBIE_SKILL";
			case SE.GhostSkill:		return "SE_GHOST_SKILL";
			case SE.MammothSkill:	return "SE_MAMMOTH_SKILL";
			case SE.TurtleSkill:	return "SE_TURTLE_SKILL";
			case SE.WhiteBearSkill:	return "SE_WHITEBEAR_SKILL";
			case SE.Select:			return "SE_SELECT";
			case SE.Equip:			return "SE_EQUIP";
			case SE.LevelUp:		return "SE_LVUP";
			case SE.Heart:			return "SE_HEART";
			case SE.FightBefore:	return "SE_FIGHT_BEFORE";
			case SE.Coin:			return "SE_COIN";
			case SE.ClearFly:		return "SE_CLEAR_FLY";
			case SE.GroundDown:		return "SE_GROUND_DOWN";
			case SE.Wallow:			return "SE_WALLOW";
			case SE.Buzzer:			return "SE_BUZZER";
			case SE.AppealPenguin:	return "SE_APPEAL_PENGUIN";
			case SE.AppealSeal:		return "SE_APPEAL_SEAL";
			case SE.AppealTurtle:	return "SE_APPEAL_TURTLE";
			case SE.AppealEskimo:	return "SE_APPEAL_ESKIMO";
			case SE.AppealPirate:	return "SE_APPEAL_PIRATE";
			case SE.AppealWolf:		return "SE_APPEAL_WOLF";
			case SE.AppealMammoth:	return "SE_APPEAL_MAMMOTH";
			case SE.AppealGhost:	return "SE_APPEAL_GHOST";
			case SE.AppealZombie:	return "SE_APPEAL_ZOMBIE";
			case SE.AppealWhiteBear:return "SE_APPEAL_WHITEBEAR";
			// Values not in the table return null.
			default:				return null;
		}
	}
	// リソースパスの取得とロード
	public static AudioClip GetAudioClip(this SE no) {
		string path = GetFileName(no);
		if( path != null ) {
			// For example SE.Coin loads "Sounds/SE/SE_COIN"; a missing asset gives null.
			return Resources.Load( "Sounds/SE/" + path ) as AudioClip;
		} else {
			return null;
		}
	}
}
