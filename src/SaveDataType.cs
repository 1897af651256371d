/// <summary>
/// Names stored-value slots numbered from 1, so Mute is 2 and SnsCharacterType is 36. No member has
/// value 0, so default(SaveDataType) matches no name.
/// </summary>
public enum SaveDataType
{
	EndInit = 1,
	Mute,
	SoundState,
	EndTutorial,
	StageOffsetEasy,
	StageOffsetNormal,
	StageOffsetHard,
	EasyClear,
	NormalClear,
	HardClear,
	WingMaster,
	BomberMaster,
	MineMaster,
	IceMaster,
	CannonMaster,
	DrillMaster,
	HammerMaster,
	TornadoMaster,
	BatMaster,
	GloveMaster,
	PenguinDrop,
	SealDrop,
	TurtleDrop,
	EskimoDrop,
	PirateDrop,
	WolfDrop,
	MammothDrop,
	GhostDrop,
	ZombieDrop,
	WhiteBearDrop,
	PlayNum,
	SnsEndInit,
	SnsCoin,
	SnsEquipSmashType,
	SnsEquipItemType,
	SnsCharacterType,

}
