/*
 * Classifies SaveDataType keys by the kind of value they hold: IsInt and IsBool each test
 * membership in a fixed list. The two lists share no key, and a key in neither list returns false
 * from both.
 */
using UnityEngine;

public static class SaveDataTypeExt
{
	public static bool IsInt( this SaveDataType type )
	{
		switch ( type ) {
		// SoundState counts as an int even though Mute appears in the bool list below.
		case SaveDataType.SoundState:
		case SaveDataType.StageOffsetEasy:
		case SaveDataType.StageOffsetNormal:
		case SaveDataType.StageOffsetHard:
		case SaveDataType.WingMaster:
		case SaveDataType.BomberMaster:
		case SaveDataType.MineMaster:
		case SaveDataType.IceMaster:
		case SaveDataType.CannonMaster:
		case SaveDataType.DrillMaster:
		case SaveDataType.HammerMaster:
		case SaveDataType.TornadoMaster:
		case SaveDataType.BatMaster:
		case SaveDataType.GloveMaster:
		case SaveDataType.PenguinDrop:
		case SaveDataType.SealDrop:
		case SaveDataType.TurtleDrop:
		case SaveDataType.EskimoDrop:
		case SaveDataType.PirateDrop:
		case SaveDataType.WolfDrop:
		case SaveDataType.MammothDrop:
		case SaveDataType.GhostDrop:
		case SaveDataType.ZombieDrop:
		case SaveDataType.WhiteBearDrop:
		case SaveDataType.PlayNum:
		case SaveDataType.SnsCoin:
		case SaveDataType.SnsEquipSmashType:
		case SaveDataType.SnsEquipItemType:
		case SaveDataType.SnsCharacterType:
			return true;

		default:
			return false;
		}
	}
	
	public static bool IsBool( this SaveDataType type )
	{
		switch ( type ) {
		case SaveDataType.EndInit:
		case SaveDataType.Mute:
		case SaveDataType.EndTutorial:
		case SaveDataType.EasyClear:
		case SaveDataType.NormalClear:
		case SaveDataType.HardClear:
		case SaveDataType.SnsEndInit:
			return true;

		// A key that also gets false from IsInt, meaning one listed in neither method, needs
		// handling outside these two checks.
		default:
			return false;
		}
	}
}
