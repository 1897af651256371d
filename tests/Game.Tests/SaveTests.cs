/*
 * Checks saving across runs through Gm.ctrl's load and save calls and PlayerPrefs. Restart
 * switches PlayerPrefs to a new file and then starts a battle on an earlier run's file, so the new
 * battle reads only what was written there. A first run writes the base and Sns defaults, and a
 * save that has only the base defaults gets the Sns defaults added with its own values kept. Every
 * SaveDataType holds either a flag or a number: saving the other kind leaves it unchanged. A flag
 * reads true only when it was saved in its own form.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>Save data, first-run defaults and what one run keeps for the next.</summary>
public class SaveTests
{
	/// <summary>Starts again on the saves of an earlier run, read back from its file.</summary>
	static void Restart(string prefsFile)
	{
		// make PlayerPrefs drop what it holds in memory, so the next start reads the file
		PlayerPrefs.filePath = TestScene.NewPrefsFile();
		PlayerPrefs.HasKey("");
		// The battle then starts on the earlier run's file.
		TestScene.StartBattle(prefsFile);
	}

	[Fact]
	public void FirstRunWritesTheDefaults()
	{
		TestScene.StartBattle();

		// After a first run, both EndInit and SnsEndInit are set, and the defaults are: not muted,
		// tutorial not done, no coins, Penguin, no equipped item, the lowest level and stage 1.
		Assert.True(Gm.ctrl.LoadDataBool(SaveDataType.EndInit));
		Assert.False(Gm.ctrl.LoadDataBool(SaveDataType.Mute));
		Assert.False(Gm.ctrl.LoadDataBool(SaveDataType.EndTutorial));
		Assert.True(Gm.ctrl.LoadDataBool(SaveDataType.SnsEndInit));
		Assert.Equal(0, Gm.ctrl.LoadDataInt(SaveDataType.SnsCoin));
		Assert.Equal((int)CharacterId.Penguin, Gm.ctrl.LoadDataInt(SaveDataType.SnsCharacterType));
		Assert.Equal((int)InventoryItemType.None, Gm.ctrl.LoadDataInt(SaveDataType.SnsEquipItemType));
		Assert.Equal(SnsDef.LvMin, Gm.sns.GetLv());
		Assert.Equal(1, PlayerPrefs.GetInt("SnsStage"));
	}

	[Fact]
	public void FlagsAndNumbersAreKeptBetweenRuns()
	{
		string prefs = TestScene.NewPrefsFile();
		TestScene.StartBattle(prefs);
		Gm.ctrl.SaveDataBool(SaveDataType.EndTutorial, true);
		Gm.ctrl.SaveDataInt(SaveDataType.SnsCoin, 250);

		Restart(prefs);

		Assert.True(Gm.ctrl.LoadDataBool(SaveDataType.EndTutorial));
		Assert.Equal(250, Gm.ctrl.LoadDataInt(SaveDataType.SnsCoin));
	}

	[Fact]
	public void SavedCharacterIsThePlayerOfTheNextRun()
	{
		string prefs = TestScene.NewPrefsFile();
		TestScene.StartBattle(prefs);
		Gm.ctrl.SaveDataInt(SaveDataType.SnsCharacterType, (int)CharacterId.Seal);

		Restart(prefs);

		Assert.Equal(CharacterType.Seal, Gm.ctrl.GetPlayerCharacter().GetCharacterType());
	}

	[Fact]
	public void SnsDefaultsAreWrittenOverABaseEditionSaveWithoutTouchingIt()
	{
		// a save from before the Sns defaults: base defaults done, muted, no Sns keys
		string prefs = TestScene.NewPrefsFile();
		PlayerPrefs.filePath = prefs;
		// Flags are stored as the string form of true, written straight to the file with no Sns
		// keys.
		PlayerPrefs.SetString(SaveDataType.EndInit.ToString(), true.ToString());
		PlayerPrefs.SetString(SaveDataType.Mute.ToString(), true.ToString());

		TestScene.StartBattle(prefs);

		// The saved mute stays true, and the Sns defaults are added.
		Assert.True(Gm.ctrl.LoadDataBool(SaveDataType.Mute));
		Assert.True(Gm.ctrl.LoadDataBool(SaveDataType.SnsEndInit));
		Assert.Equal(SnsDef.LvMin, Gm.sns.GetLv());
		Assert.Equal(CharacterType.Penguin, Gm.ctrl.GetPlayerCharacter().GetCharacterType());
	}

	[Fact]
	public void EverySaveTypeKeepsItsKindOfValueAndIgnoresTheOther()
	{
		TestScene.StartBattle();

		foreach (SaveDataType type in Enum.GetValues(typeof(SaveDataType))) {
			bool before = Gm.ctrl.LoadDataBool(type);
			int number = Gm.ctrl.LoadDataInt(type);
			// Each type is saved both as its flipped flag and as its number plus 7.
			Gm.ctrl.SaveDataBool(type, !before);
			Gm.ctrl.SaveDataInt(type, number + 7);

			bool flagKept = Gm.ctrl.LoadDataBool(type) != before;
			bool numberKept = Gm.ctrl.LoadDataInt(type) == number + 7;
			// Exactly one of the two saves must take effect, so each type keeps only one kind of
			// value.
			Assert.True(flagKept != numberKept, type.ToString());
		}
	}

	[Fact]
	public void AFlagSavedInAnotherFormReadsFalse()
	{
		TestScene.StartBattle();

		// "1" is not the saved form of true, so the flag reads false.
		PlayerPrefs.SetString(SaveDataType.Mute.ToString(), "1");

		Assert.False(Gm.ctrl.LoadDataBool(SaveDataType.Mute));
	}
}
