/*
 * Starts a battle with BattleRig.Start(13), runs it frame by frame, and checks how it ends: by
 * time over, by a beaten boss, or by the player's fall. Each test reads the outcome from four
 * places: the game mode and its state, the engine's recorded lines (score report, sounds, music,
 * level load), and the ground's position and whether it still exists. Where only the clock should
 * end the battle, the player is pinned at the centre every frame. Elsewhere a character is put off
 * the island and the test waits for its Death state.
 */
using UnityEngine;
using Xunit;

/// <summary>Time over leads to the result and the ground sinks (Ground); a beaten boss to victory,
/// enemies cleared; the player's fall to the result; the score goes to the leaderboard (GameSns.GameExec,
/// SetResult).</summary>
public class BattleEndTests
{
	/// <summary>
	/// A sent score reads like "gree: report score 1234 to 10000336", so after Split(' ') the score
	/// is at index 3.
	/// </summary>
	const string ScoreLine = "gree: report score ";
	const int HighScoreBoard = 10000336;

	static GameObject Ground()
	{
		return GameObject.Find("map_s01(Clone)");
	}

	static int LivingZako()
	{
		int n = 0;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			Character c = go.GetComponent<Character>();
			// Counts living ordinary enemies. Every object tagged Character must carry a Character
			// component, or this line fails on null.
			if (!c.IsPlayer() && !c.IsBoss() && c.GetState() != CharacterState.Death) n++;
		}
		return n;
	}

	/// <summary>Runs the battle with the player held still at the island's centre, so only the clock
	/// ends it.</summary>
	static void RunHoldingThePlayer(float seconds)
	{
		RunHoldingThePlayer(seconds, () => false);
	}
	static bool RunHoldingThePlayer(float seconds, System.Func<bool> until)
	{
		Character player = Gm.ctrl.GetPlayerCharacter();
		// Runs seconds / Time.frameStep frames, stopping early once until holds. Position and
		// velocity are reset before each step so nothing can move the player.
		for (int i = 0; i < seconds / Time.frameStep && !until(); i++) {
			player.transform.position = new Vector3(0, 1, 0);
			player.rigidbody.velocity = Vector3.zero;
			Engine.Step();
		}
		// Tells the caller whether the condition was met within the time.
		return until();
	}

	[Fact]
	public void TimeOverEndsTheBattleReportsTheScoreAndSinksTheGround()
	{
		BattleRig.Start(13);
		Gm.ctrl.AddScore(1234);
		// At 89.5 s the battle still runs with no score sent, and 0.6 s later it is over. The time
		// limit therefore falls between 89.5 and 90.1 s.
		RunHoldingThePlayer(89.5f);
		Assert.Equal(GameMode.Battle, Gm.ctrl.GetGameMode());
		Assert.Equal(0, BattleRig.Count(ScoreLine));

		RunHoldingThePlayer(0.6f);
		Assert.Equal(GameMode.Result, Gm.ctrl.GetGameMode());
		Assert.Equal((int)ResultState.TimeOver, Gm.ctrl.GetGameModeState());
		Assert.Equal(ScoreLine + "1234 to " + HighScoreBoard, Engine.record.Find(l => l.StartsWith(ScoreLine)));

		TestScene.Run(2f);
		Assert.True(Ground().transform.position.y < 0f);
		Assert.True(TestScene.Recorded("sound: SE_GROUND_DOWN"));
	}

	[Fact]
	public void GroundStandsASecondThenSinksShakingUntilItGoesAtTenSeconds()
	{
		BattleRig.Start(13);
		Assert.True(RunHoldingThePlayer(91f, () => Gm.ctrl.GetGameMode() == GameMode.Result));
		GameObject ground = Ground();
		// Cleared so that later counts see only what happens after the result.
		Engine.record.Clear();

		TestScene.Run(0.9f);
		Assert.Equal(Vector3.zero, ground.transform.position);
		Assert.False(TestScene.Recorded("sound: SE_GROUND_DOWN"));

		// 1.5 a second down, shaking 0.1 on x and z at once
		TestScene.Run(0.2f);
		Vector3 p = ground.transform.position;
		Assert.InRange(p.y, -0.25f, -0.1f);
		Assert.InRange(p.x, -0.45f, -0.25f);
		Assert.Equal(p.x, p.z, 4);
		Assert.Equal(1, BattleRig.Count("sound: SE_GROUND_DOWN"));
		TestScene.Run(1f);
		// After about 1.1 s of sinking at 1.5 per second, y is near -1.65.
		Assert.InRange(ground.transform.position.y, -1.8f, -1.6f);

		TestScene.Run(7.7f);
		// 0.9 + 0.2 + 1 + 7.7 = 9.8 s after the result the ground still exists, and by 10.0 s it
		// is gone.
		Assert.True(ground);
		TestScene.Run(0.2f);
		Assert.False(ground);
		Assert.Equal(1, BattleRig.Count("sound: SE_GROUND_DOWN"));
		// The score was sent before the clear, so none is sent again while the ground sinks.
		Assert.Equal(0, BattleRig.Count(ScoreLine));
	}

	[Fact]
	public void BeatenBossBringsVictoryThenTheNextIslandWithTheScoreSent()
	{
		BattleRig.Start(13);
		Character boss = Gm.ctrl.GetBossCharacter();
		RunHoldingThePlayer(12f);	// the second enemy of the stage's endless spawner comes
		Assert.True(LivingZako() >= 2);

		BattleRig.OffTheIsland(boss);
		Assert.True(TestScene.RunUntil(() => boss.GetState() == CharacterState.Death, 4f));
		Assert.Equal(GameMode.Battle, Gm.ctrl.GetGameMode());
		Assert.Equal((int)BattleState.Victory, Gm.ctrl.GetGameModeState());
		Assert.True(TestScene.Recorded("music: BGM_VICTORY looping"));

		TestScene.Run(0.2f);
		Assert.Equal(0, LivingZako());
		Assert.NotNull(GameObject.Find("Cannon(Clone)"));
		// Added after victory, so it is part of the later report. The clear leaves only that
		// report for Find.
		Gm.ctrl.AddScore(500);
		Engine.record.Clear();

		// no enemy comes back while the battle is won; VictoryTimeMax, then GoNextIslandTimeMax
		TestScene.Run(9.6f);
		Assert.Equal(0, LivingZako());
		Assert.Equal((int)BattleState.Victory, Gm.ctrl.GetGameModeState());
		TestScene.Run(0.4f);
		Assert.Equal((int)BattleState.GoNextIsland, Gm.ctrl.GetGameModeState());
		// The score goes out between 1.8 and 2.2 s into GoNextIsland.
		TestScene.Run(1.8f);
		Assert.Equal(0, BattleRig.Count(ScoreLine));

		TestScene.Run(0.4f);
		// the 500 and what coins the player took on the way
		string sent = Engine.record.Find(l => l.StartsWith(ScoreLine));
		Assert.EndsWith(" to " + HighScoreBoard, sent);
		Assert.True(int.Parse(sent.Split(' ')[3]) >= 500, sent);
		Assert.Equal(2, PlayerPrefs.GetInt("SnsStage"));
		Assert.Equal(1, BattleRig.Count("LoadLevel SceneSns"));
		TestScene.AssertNoException();
	}

	[Fact]
	public void PlayersFallEndsTheBattleAsGameOverWithTheGroundKept()
	{
		BattleRig.Start(13);
		Character player = Gm.ctrl.GetPlayerCharacter();
		Gm.ctrl.AddScore(777);
		BattleRig.OffTheIsland(player);
		Assert.True(TestScene.RunUntil(() => player.GetState() == CharacterState.Death, 4f));
		// One more frame after the death lets the mode change to Result.
		Engine.Step();

		Assert.Equal(GameMode.Result, Gm.ctrl.GetGameMode());
		Assert.Equal((int)ResultState.GameOver, Gm.ctrl.GetGameModeState());
		Assert.Equal(ScoreLine + "777 to " + HighScoreBoard, Engine.record.Find(l => l.StartsWith(ScoreLine)));

		TestScene.Run(3f);
		// After a game over the ground stays put, unlike after time over, and the score is sent
		// only once.
		Assert.Equal(Vector3.zero, Ground().transform.position);
		Assert.True(player);
		Assert.Equal(1, BattleRig.Count(ScoreLine));
	}
}
