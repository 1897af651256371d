/*
 * These tests start a battle scene through TestScene and then call Gm.sound directly. Each test
 * reads the "sound:" and "music:" lines that Engine.record collects to see what played, or reads
 * the listener position and the AudioSource on the sound object. Most tests clear the record right
 * after the start, so lines logged while the battle starts don't count. Listener tests run
 * Engine.Step after a change, because the listener only takes its new position when a frame runs.
 */
using UnityEngine;
using Xunit;

/// <summary>AudioController, the scene's sound effects, listener and BGM source.</summary>
public class SoundTests
{
	[Fact]
	public void SoundEffectPlaysAtItsPosition()
	{
		TestScene.StartBattle();
		Engine.record.Clear();

		Gm.sound.PlaySE(SE.Coin, new Vector3(1, 2, 3));

		// Play logs its position with one decimal per axis, so the point (1, 2, 3) shows as (1.0,
		// 2.0, 3.0).
		Assert.Equal(new[] { "sound: SE_COIN at (1.0, 2.0, 3.0)" }, Engine.record.ToArray());
	}

	[Fact]
	public void SoundEffectWithoutAPositionPlaysAtTheListener()
	{
		TestScene.StartBattle();
		// The listener is moved before the record is cleared, so the test checks only that PlaySE
		// with no position plays where the listener was put.
		Gm.sound.SetPosition(new Vector3(-4, 0, 2));
		Engine.record.Clear();

		Gm.sound.PlaySE(SE.Bump);

		Assert.Equal(new[] { "sound: SE_BUMP at (-4.0, 0.0, 2.0)" }, Engine.record.ToArray());
	}

	[Fact]
	public void EverySoundEffectHasAClip()
	{
		TestScene.StartBattle();
		Engine.record.Clear();

		// Every value from Decision up to but not including Max plays once, and the test expects
		// (int)SE.Max lines in all.
		for (SE se = SE.Decision; se < SE.Max; se++) {
			Gm.sound.PlaySE(se, Vector3.zero);
		}

		Assert.Equal((int)SE.Max, Engine.record.Count);
	}

	[Fact]
	public void NoSoundEffectWhileMuted()
	{
		TestScene.StartBattle();
		// Mute goes through the same save call as a player setting would, not through a flag on
		// the sound object.
		Gm.ctrl.SaveDataBool(SaveDataType.Mute, true);
		Engine.record.Clear();

		Gm.sound.PlaySE(SE.Coin, Vector3.zero);
		Gm.sound.PlaySE(SE.Bump);

		Assert.Empty(Engine.record);
	}

	[Fact]
	public void MuteSavedInOneRunSilencesTheNextAndItsMusic()
	{
		// Both starts share this prefs file, so the second run reads the mute saved during the
		// first.
		string prefs = TestScene.NewPrefsFile();
		TestScene.StartBattle(prefs);
		Gm.ctrl.SaveDataBool(SaveDataType.Mute, true);

		TestScene.StartBattle(prefs);
		// The record is not cleared before this check, so it covers the whole second start,
		// including the point where battle music would begin.
		Assert.DoesNotContain(Engine.record, l => l.StartsWith("music:"));
		Engine.record.Clear();
		Gm.sound.PlaySE(SE.Coin, Vector3.zero);

		Assert.Empty(Engine.record);
	}

	[Fact]
	public void BattleStartsItsMusicLoopingOnTheBgmSource()
	{
		TestScene.StartBattle();

		Assert.Contains("music: BGM_GAMEMAP looping", Engine.record);
		Assert.Equal("BGM_GAMEMAP", Gm.sound.GetComponent<AudioSource>().clip.name);
	}

	[Fact]
	public void NoSoundEffectForNone()
	{
		TestScene.StartBattle();
		Engine.record.Clear();

		// SE.None must be skipped before any clip is looked up, so it leaves no line in the
		// record.
		Gm.sound.PlaySE(SE.None, Vector3.zero);

		Assert.Empty(Engine.record);
	}

	[Fact]
	public void ListenerFollowsThePlayerInBattle()
	{
		TestScene.StartBattle();
		GameObject player = Gm.ctrl.GetPlayerObj();

		player.transform.position = new Vector3(2, 1, -1);
		// One frame lets the listener copy the player's new position.
		Engine.Step();

		Assert.Equal(player.transform.position, Gm.sound.GetPosition());
	}

	[Fact]
	public void ListenerStaysWhereItWasWhenThePlayerIsGone()
	{
		TestScene.StartBattle();
		GameObject player = Gm.ctrl.GetPlayerObj();
		player.transform.position = new Vector3(2, 1, -1);
		Engine.Step();
		Vector3 last = Gm.sound.GetPosition();

		// Unity destroys the object only after the current frame, so the second step is the first
		// frame that runs without a player.
		Object.Destroy(player);
		Engine.Step();
		Engine.Step();

		Assert.Equal(last, Gm.sound.GetPosition());
	}

	[Fact]
	public void ListenerStaysWhilePaused()
	{
		TestScene.StartBattle();
		Vector3 before = Gm.sound.GetPosition();
		Gm.ctrl.SetPause(true);

		Gm.ctrl.GetPlayerObj().transform.position = new Vector3(2, 1, -1);
		Engine.Step();

		Assert.Equal(before, Gm.sound.GetPosition());
	}

	[Fact]
	public void ListenerGoesToTheOriginOutsideBattle()
	{
		TestScene.StartBattle();

		Gm.ctrl.SetGameMode(GameMode.Result);
		Engine.Step();

		Assert.Equal(Vector3.zero, Gm.sound.GetPosition());
	}

	[Fact]
	public void ResetBgmPitchSetsTheBgmSourceBackToOne()
	{
		TestScene.StartBattle();
		AudioSource bgm = Gm.sound.GetComponent<AudioSource>();
		// The pitch is moved away from 1 first, so the reset has something to undo.
		bgm.pitch = 0.5f;

		Gm.sound.ResetBgmPitch();

		Assert.Equal(1f, bgm.pitch);
	}
}
