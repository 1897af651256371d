using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>A character that falls in drowns and dies (FallSea, Drown, Death timers); dead enemies
/// drop their coins (RespawnCoin) and are replaced from the enemy table (RespawnEnemy); a beaten boss
/// leaves a treasure box (RespawnBoss).</summary>
public class SeaTests
{
	static int Coins()
	{
		return GameObject.Find("RespawnCoin").GetComponentsInChildren<Coin>().Length;
	}

	static CharacterSns Zako()
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			CharacterSns c = go.GetComponent<CharacterSns>();
			if (c && c._AI && !c.IsBoss()) return c;
		}
		return null;
	}

	static void EnterFallZone(Component c)
	{
		c.gameObject.SendMessage("OnTriggerEnter", GameObject.FindWithTag("FallZone").GetComponent<Collider>());
	}

	[Fact]
	public void EnemyThatFallsInDrownsDiesAndDropsItsCoins()
	{
		BattleRig.Start(5);
		CharacterSns enemy = Zako();
		int coins = Coins();

		BattleRig.OffTheIsland(enemy);
		TestScene.Run(0.75f);
		Assert.Equal(CharacterState.FallSea, enemy.GetState());
		Assert.True(TestScene.RunUntil(() => enemy.GetState() == CharacterState.Drown, 1.5f));
		Assert.True(TestScene.Recorded("sound: SE_FALLSEA"));
		Assert.True(TestScene.RunUntil(() => enemy.GetState() == CharacterState.Death, 1.6f));
		Assert.True(enemy._characterData.coin > 0);
		Assert.Equal(coins + enemy._characterData.coin, Coins());
		TestScene.AssertNoException();
	}

	[Fact]
	public void FallSeaDrownsAfterOneAndAHalfSecondsAndDrownDiesAfterAsLong()
	{
		BattleRig.Start(5);
		CharacterSns c = BattleRig.Rival(11, GroupType.Red, new Vector3(3, 1, 0));
		EnterFallZone(c);
		Assert.Equal(CharacterState.FallSea, c.GetState());

		TestScene.Run(1.4f);
		Assert.Equal(CharacterState.FallSea, c.GetState());
		TestScene.Run(0.2f);
		Assert.Equal(CharacterState.Drown, c.GetState());
		Assert.Equal("sound: SE_FALLSEA at " + c.transform.position, Engine.record.Find(l => l.StartsWith("sound: SE_FALLSEA")));
		Assert.NotNull(c.GetComponentInChildren<ParticleSystem>());

		TestScene.Run(1.4f);
		Assert.Equal(CharacterState.Drown, c.GetState());
		TestScene.Run(0.2f);
		Assert.Equal(CharacterState.Death, c.GetState());
		Assert.Equal(0, c.GetLife());
	}

	[Fact]
	public void OnlyTheLivingFallInAndOnlyInBattle()
	{
		BattleRig.Start(5);
		CharacterSns drowning = BattleRig.Rival(11, GroupType.Red, new Vector3(3, 1, 0));
		CharacterSns inResult = BattleRig.Rival(11, GroupType.Red, new Vector3(-3, 1, 0));

		drowning.SetState(CharacterState.Drown);
		EnterFallZone(drowning);
		Assert.Equal(CharacterState.Drown, drowning.GetState());

		Gm.ctrl.SetGameMode(GameMode.Result);
		EnterFallZone(inResult);
		Assert.Equal(CharacterState.Alive, inResult.GetState());
	}

	[Fact]
	public void DeadEnemyGoesAfterAMinuteButTheDeadPlayerStays()
	{
		BattleRig.Start(5);
		CharacterSns enemy = BattleRig.Rival(11, GroupType.Red, new Vector3(3, 1, 0));
		Character player = Gm.ctrl.GetPlayerCharacter();
		enemy.SetState(CharacterState.Death);
		player.SetState(CharacterState.Death);

		TestScene.Run(59.9f);
		Assert.True(enemy);
		TestScene.Run(0.2f);
		Assert.False(enemy);
		Assert.True(player);
	}

	[Fact]
	public void OnlyRivalsOfThePlayerDropCoins()
	{
		BattleRig.Start(5);
		CharacterSns mate = BattleRig.Rival((int)CharacterId.Penguin, GroupType.Blue, new Vector3(3, 1, 0));
		CharacterSns rival = BattleRig.Rival((int)CharacterId.Penguin, GroupType.Red, new Vector3(-3, 1, 0));
		int coins = Coins();

		EnterFallZone(mate);
		Assert.True(TestScene.RunUntil(() => mate.GetState() == CharacterState.Death, 3.1f));
		Assert.Equal(coins, Coins());

		EnterFallZone(rival);
		Assert.True(TestScene.RunUntil(() => rival.GetState() == CharacterState.Death, 3.1f));
		Assert.Equal(coins + 3, Coins());
	}

	[Fact]
	public void DeadEnemyIsReplacedFromTheEnemyTable()
	{
		BattleRig.Start(5);
		RespawnEnemy spawner = null;
		foreach (RespawnEnemy r in GameObject.FindObjectsOfType(typeof(RespawnEnemy)))
			if (r.transform.position.x > 0) spawner = r;	// the stage's one-at-a-time spawner
		CharacterSns first = spawner.GetComponentInChildren<CharacterSns>();
		int table = Gm.sns.GetEnemyTableNo();
		List<CharacterType> kinds = table == 1
			? new List<CharacterType> { CharacterType.Jellyfish, CharacterType.HermitCrab, CharacterType.Penguin }
			: new List<CharacterType> { CharacterType.Squid, CharacterType.Rock, CharacterType.Ghost };
		Assert.Contains(first.GetCharacterType(), kinds);

		// a live one is not replaced while it holds the only place
		TestScene.Run(16f);
		Assert.Single(Living(spawner));

		BattleRig.OffTheIsland(first);
		Assert.True(TestScene.RunUntil(() => first.GetState() == CharacterState.Death, 4f));
		Assert.True(TestScene.RunUntil(() => Living(spawner).Count == 1, 31f));
		CharacterSns next = Living(spawner)[0];
		Assert.NotSame(first, next);
		Assert.Contains(next.GetCharacterType(), kinds);
		Assert.NotNull(next._AI);
		Assert.False(next.IsBoss());
		Assert.True(next.IsEnemy(Gm.ctrl.GetPlayerObj()));
	}

	static List<CharacterSns> Living(RespawnEnemy spawner)
	{
		List<CharacterSns> list = new List<CharacterSns>();
		foreach (CharacterSns c in spawner.GetComponentsInChildren<CharacterSns>())
			if (c.GetState() != CharacterState.Death) list.Add(c);
		return list;
	}

	[Fact]
	public void BeatenBossLeavesATreasureBoxWhereItsSpawnerStood()
	{
		BattleRig.Start(5);
		Character boss = Gm.ctrl.GetBossCharacter();
		GameObject spawner = boss.transform.parent.gameObject;
		Vector3 at = spawner.transform.position;

		BattleRig.OffTheIsland(boss);
		Assert.True(TestScene.RunUntil(() => boss.GetState() == CharacterState.Death, 4f));
		Engine.Step();

		Assert.False(spawner);
		TreasureBox box = (TreasureBox)GameObject.FindObjectOfType(typeof(TreasureBox));
		Assert.NotNull(box);
		Assert.Equal(at, box.transform.position);
		Assert.Equal(220f, box.transform.eulerAngles.y, 2);
		Assert.Same(Gm.ctrl._stageTransform, box.transform.parent);
		TestScene.AssertNoException();
	}
}
