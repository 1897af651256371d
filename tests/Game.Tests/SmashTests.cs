using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Smash attacks, started through the character's smash API as skills and smash items
/// start them, run frame by frame with the host's contacts.</summary>
public class SmashTests
{
	CharacterSns _user;
	CharacterSns _rival;

	/// <summary>A user at the island's centre facing a rival of the other team at the given offset.</summary>
	void Duel(CharacterId userId, Vector3 rivalOffset)
	{
		ClearIsland.Start();
		_user = ClearIsland.Spawn(userId, GroupType.Red, new Vector3(0, 1, 0));
		_rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(0, 1, 0) + rivalOffset);
		TestScene.Run(0.3f);
		_user.transform.LookAt(_rival.transform.position);
		Engine.record.Clear();
	}

	static int SmashObjects()
	{
		return Object.FindObjectsOfType(typeof(Smash)).Length;
	}

	/// <summary>A tap on the smash window over the player, through the stand-in's mouse.</summary>
	static void TapTheSmashWindow()
	{
		Vector2 window = Host.SmashWindowPoint();
		Input.SetMouse(window, true);
		Engine.Step();
		Input.SetMouse(window, false);
		Engine.Step();
	}

	[Fact]
	public void PlayerSwingsTheBatFromAnItemBoxThroughTheSmashWindow()
	{
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		TestScene.Run(0.5f);
		Character player = Gm.ctrl.GetPlayerCharacter();
		GameObject box = Gm.generator.InstantiateItemBox(ItemBoxType.Bat, player.transform.position);
		box.GetComponent<ItemBox>().SetItemBoxType(ItemBoxType.Bat);
		TestScene.Run(0.1f);
		Assert.Equal(SmashType.Bat, player.GetEquipSmashType());
		Character boss = Gm.ctrl.GetBossCharacter();
		boss.transform.position = player.transform.position + new Vector3(0, 0, 1.6f);
		player.transform.LookAt(boss.transform.position);
		float hp = boss.GetHp();

		TapTheSmashWindow();
		Assert.Equal(SmashType.Bat, player.GetUsingSmashType());
		Assert.False(player.IsEquipSmash());
		TestScene.Run(1f);

		Assert.True(boss.GetHp() < hp);
		Assert.True(ClearIsland.Heard("SE_BLOW"));
		Assert.False(player.IsUsingSmash());
		Assert.Equal(0, SmashObjects());
	}

	[Fact]
	public void SmashWindowFiresTheSkillWhenNoneIsEquippedAndShowsNGWhileItCannot()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		player.SetSkillSmashType(SmashType.Tornado, SmashGrade.Super);
		TestScene.Run(0.1f);
		Assert.Contains(Graphics.drawn, d => d.texture && d.texture.name == "list_ss_tornado");
		Assert.DoesNotContain(Graphics.drawn, d => d.texture && d.texture.name == "g-item-ng");

		TapTheSmashWindow();
		Assert.Equal(SmashType.Tornado, player.GetUsingSmashType());
		Assert.Equal(SmashType.Tornado, player.GetSkillSmashType());
		Engine.Step();
		Assert.Contains(Graphics.drawn, d => d.texture && d.texture.name == "g-item-ng");
	}

	[Theory]
	[InlineData(SmashType.Wing, 2f, 3f)]
	[InlineData(SmashType.Tornado, 1.2f, 4f)]
	[InlineData(SmashType.Bat, 1.5f, 1f)]
	[InlineData(SmashType.Talon, 1.8f, 3f)]
	public void SmashBlowsOffTheRivalNextToItsUserAndEnds(SmashType kind, float distance, float seconds)
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, distance));
		Vector3 start = _rival.transform.position;
		bool stunned = false;

		_user.UseSmash(kind, SmashGrade.Normal);
		Assert.Equal(kind, _user.GetUsingSmashType());
		TestScene.RunUntil(() => { stunned |= _rival.IsStiff(); return false; }, seconds);

		Assert.True(stunned);
		Assert.True(_rival.GetHp() < _rival.GetHpMax());
		Assert.True(Vector3.Distance(_rival.transform.position, start) > 0.3f, "rival stayed at " + _rival.transform.position);
		Assert.False(_user.IsUsingSmash());
		Assert.Equal(0, SmashObjects());
		TestScene.AssertNoException();
	}

	[Fact]
	public void TalonHitsOnlyOnceAndSlowsItsVictim()
	{
		Duel(CharacterId.Pirate, new Vector3(0, 0, 1.8f));
		CharacterSns second = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(0.8f, 1, 1.6f));
		TestScene.Run(0.1f);
		Assert.Equal(SmashType.Talon, _user.GetSkillSmashType());

		_user.UseSmashSkill();
		TestScene.Run(1.2f);

		CharacterSns hit = _rival.GetHp() < 100 ? _rival : second;
		CharacterSns spared = hit == _rival ? second : _rival;
		Assert.True(hit.GetHp() < 100);
		Assert.Equal(100f, spared.GetHp());
		Assert.Equal(DrinkType.SpeedPoison, hit.GetDrinkType());
		// speed 110 gives 8.8, halved by the poison
		Assert.Equal(4.4f, hit.GetSpeed(), 3);
	}

	[Theory]
	[InlineData(SmashType.Tornado, GroupType.Red)]
	[InlineData(SmashType.Tornado, GroupType.Blue)]
	[InlineData(SmashType.Bat, GroupType.Red)]
	public void SmashSparesTeammatesAndRevivingRivals(SmashType kind, GroupType group)
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 1.5f));
		CharacterSns other = ClearIsland.Spawn(CharacterId.Penguin, group, new Vector3(-1.5f, 1, 0));
		TestScene.Run(0.1f);
		// a rival is in play only while Alive: one reviving (protected for 3 s) is spared
		if (group == GroupType.Blue) other.Revival();
		Assert.True(other.IsAlive());

		_user.UseSmash(kind, SmashGrade.Normal);
		TestScene.Run(1f);

		Assert.True(_rival.GetHp() < 100);
		Assert.Equal(100f, other.GetHp());
		Assert.False(other.IsStiff());
	}

	[Fact]
	public void MineWaitsWhereItWasSetAndBlowsUpTheFirstRivalOnIt()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 3f));
		_user.UseSmash(SmashType.Mine, SmashGrade.Normal);
		TestScene.Run(0.3f);
		GameObject mine = GameObject.FindWithTag("Mine");
		Assert.NotNull(mine);
		Assert.False(_user.IsUsingSmash());
		Assert.Equal(100f, _user.GetHp());

		_user.transform.position = new Vector3(0, 1, -3);
		_rival.transform.position = new Vector3(0, 1, 0.5f);
		TestScene.Run(0.3f);

		// 75 smash damage at smash attack 10 against smash defense 10
		Assert.Equal(25f, _rival.GetHp(), 3);
		Assert.True(_rival.rigidbody.velocity.y > 0 || _rival.transform.position.y > 1.5f);
		Assert.True(_rival.IsStiff());
		Assert.True(ClearIsland.Heard("SE_EXPLOSION"));
		Assert.Null(GameObject.FindWithTag("Mine"));
	}

	[Fact]
	public void MineCannotBeSetOnAMine()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 5f));
		_user.UseSmash(SmashType.Mine, SmashGrade.Normal);
		TestScene.Run(0.3f);

		Assert.False(_user.IsCanUseSmash(SmashType.Mine));
		_user.UseSmash(SmashType.Mine, SmashGrade.Normal);
		TestScene.Run(0.3f);

		Assert.Single(GameObject.FindGameObjectsWithTag("Mine"));
	}

	[Fact]
	public void NinthMineTakesTheOldestOnesPlace()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 8f));
		GameObject first = null;
		for (int i = 0; i < 9; i++) {
			_user.transform.position = Quaternion.Euler(0, 40 * i, 0) * new Vector3(0, 1, 6);
			TestScene.Run(0.2f);
			_user.UseSmash(SmashType.Mine, SmashGrade.Normal);
			TestScene.Run(0.1f);
			if (i == 0) first = GameObject.FindWithTag("Mine");
		}

		Assert.Equal(8, GameObject.FindGameObjectsWithTag("Mine").Length);
		Assert.False(first);
	}

	[Fact]
	public void MineGoingOffLeavesItsSettersNextSmashRunning()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 5f));
		_user.UseSmash(SmashType.Mine, SmashGrade.Normal);
		TestScene.Run(0.3f);
		_user.transform.position = new Vector3(-4, 1, 0);
		TestScene.Run(0.3f);
		_user.UseSmash(SmashType.Tornado, SmashGrade.Normal);

		_rival.transform.position = new Vector3(0, 1, 0.5f);
		TestScene.Run(0.3f);

		Assert.Null(GameObject.FindWithTag("Mine"));
		Assert.Equal(SmashType.Tornado, _user.GetUsingSmashType());
	}

	[Fact]
	public void IceThrowFreezesTheRivalItHits()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 4f));

		_user.UseSmash(SmashType.Ice, SmashGrade.Normal);
		Assert.NotNull(_user.GetComponentInChildren<SmashIce>());
		bool frozen = TestScene.RunUntil(() => _rival.IsIce(), 2f);

		Assert.True(ClearIsland.Heard("SE_FREEZE"));
		Assert.True(frozen, "the rival hit by the ice was not frozen");
		Assert.True(_rival.GetHp() < 100);
	}

	[Fact]
	public void SuperFishThrowLeavesAnIceBlockWhereItLands()
	{
		Duel(CharacterId.Eskimo, new Vector3(0, 0, 6f));
		Assert.Equal(SmashType.Fish, _user.GetSkillSmashType());

		_user.UseSmashSkill();
		Assert.NotNull(_user.GetComponentInChildren<SmashBlock>());
		TestScene.Run(2f);

		GameObject block = GameObject.FindWithTag("Obstacle");
		Assert.NotNull(block);
		Assert.Contains(block.name, new[] { "IceBlock1x2(Clone)", "IceBlock2x1(Clone)", "IceBlock2x3(Clone)" });
		Assert.True(Vector3.Distance(block.transform.position, _user.transform.position) > 1f);
		Assert.True(ClearIsland.Heard("SE_FREEZE"));
		Assert.False(_user.IsUsingSmash());
		Assert.Equal(0, SmashObjects());
	}

	[Fact]
	public void BlockThrownOffTheIslandBecomesAMovingBlock()
	{
		Duel(CharacterId.Eskimo, new Vector3(-5, 0, 0));
		_user.transform.position = new Vector3(10.5f, 1, 0);
		TestScene.Run(0.2f);
		Assert.True(_user.IsOnDengerZone());
		_user.transform.LookAt(new Vector3(20, 1, 0));

		_user.UseSmashSkill();
		TestScene.Run(2f);

		GameObject block = GameObject.FindWithTag("Obstacle");
		Assert.NotNull(block);
		Assert.Contains(block.name, new[] { "IceBlockMoveB(Clone)", "IceBlockMoveC(Clone)", "IceBlockMoveD(Clone)" });
	}

	[Theory]
	[InlineData(SmashType.Bomber, SmashGrade.Normal)]
	[InlineData(SmashType.Fish, SmashGrade.Normal)]
	public void ThrowWithNoChildClassThrowsNothingAndEnds(SmashType kind, SmashGrade grade)
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 3f));

		_user.UseSmash(kind, grade);
		Assert.True(_user.IsUsingSmash());
		Assert.Single(_user.GetComponentsInChildren<Smash>());
		TestScene.Run(0.5f);

		Assert.True(ClearIsland.Heard("SE_THROW"));
		Assert.False(_user.IsUsingSmash());
		Assert.Equal(0, SmashObjects());
		Assert.Equal(100f, _rival.GetHp());
	}

	[Fact]
	public void HugGrabsARivalThatComesCloseAndDrainsIt()
	{
		Duel(CharacterId.Zombie, new Vector3(0, 0, 3f));
		_user.RemoveHp(60);
		Assert.Equal(SmashType.Hug, _user.GetSkillSmashType());

		_user.UseSmashSkill();
		TestScene.Run(1.2f);
		_rival.transform.position = new Vector3(0, 1, 1.2f);
		TestScene.Run(0.2f);
		Assert.True(_rival.rigidbody.isKinematic);
		Assert.True(_rival.IsStiff());

		TestScene.Run(2f);
		// 45 at smash attack 12 against smash defense 10; the user gets the 45 back
		Assert.Equal(100 - 45 * 1.2f, _rival.GetHp(), 3);
		Assert.Equal(130 - 60 + 45, _user.GetHp(), 3);
		Assert.False(_rival.rigidbody.isKinematic);
		Assert.False(_user.rigidbody.isKinematic);
		Assert.Equal(0, SmashObjects());
	}

	[Fact]
	public void HugThatGrabsNobodyDrainsTheUser()
	{
		Duel(CharacterId.Zombie, new Vector3(0, 0, 5f));

		_user.UseSmashSkill();
		TestScene.Run(6.2f);
		Assert.Equal(130 - 20, _user.GetHp(), 3);
		TestScene.Run(1.5f);

		Assert.Equal(100f, _rival.GetHp());
		Assert.False(_user.IsUsingSmash());
	}

	[Fact]
	public void HugCutShortInTheDrainWindowTakesItsDrainEffectAway()
	{
		Duel(CharacterId.Zombie, new Vector3(0, 0, 5f));

		_user.UseSmashSkill();
		TestScene.Run(1.2f);
		Assert.NotNull(GameObject.Find("HugDrain(Clone)"));
		_user.SetIce(new GameObject("ice"), 3f);
		TestScene.Run(0.1f);

		Assert.False(_user.IsUsingSmash());
		Assert.Null(GameObject.Find("HugDrain(Clone)"));
	}

	[Fact]
	public void TransparentUserCannotBeTouchedUntilItEnds()
	{
		Duel(CharacterId.Ghost, new Vector3(0, 0, 5f));
		Material own = _user.GetMaterial();
		Assert.Equal(SmashType.Transparent, _user.GetSkillSmashType());

		_user.UseSmashSkill();
		TestScene.Run(1.7f);
		Assert.False(_user.collider.enabled);
		Assert.False(_user.rigidbody.useGravity);
		Assert.Equal("transparent", _user.GetMaterial().name);

		_rival.transform.position = new Vector3(0, 1, 0.5f);
		_rival.rigidbody.velocity = new Vector3(0, 0, -5);
		TestScene.Run(0.3f);
		Assert.Equal(new Vector3(0, 1, 0), _user.transform.position);

		TestScene.Run(5f);
		Assert.True(_user.collider.enabled);
		Assert.True(_user.rigidbody.useGravity);
		Assert.Same(own, _user.GetMaterial());
		Assert.False(_user.IsUsingSmash());
	}

	[Fact]
	public void TransparentCutShortOffTheGroundKeepsTheUsersOwnMaterial()
	{
		Duel(CharacterId.Ghost, new Vector3(0, 0, 5f));
		Material own = _user.GetMaterial();

		_user.UseSmashSkill();
		_user.transform.position = new Vector3(0, 20, 0);
		TestScene.Run(1.7f);

		Assert.False(_user.IsUsingSmash());
		Assert.True(_user.collider.enabled);
		Assert.Same(own, _user.GetMaterial());
		_user.RemoveHp(80);
		TestScene.AssertNoException();
	}

	[Theory]
	[InlineData(SmashType.Drill)]
	[InlineData(SmashType.Hammer)]
	[InlineData(SmashType.Glove)]
	[InlineData(SmashType.Cannon)]
	[InlineData(SmashType.Howling)]
	[InlineData(SmashType.Hold)]
	[InlineData(SmashType.Headbutt)]
	[InlineData(SmashType.Crow)]
	[InlineData(SmashType.FootStep)]
	[InlineData(SmashType.HeadSliding)]
	public void SmashKindWithNoClassStartsNothing(SmashType kind)
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 3f));

		Assert.Null(Gm.generator.InstantiateSmash(_user.gameObject, kind, SmashGrade.Normal));
		_user.UseSmash(kind, SmashGrade.Normal);

		Assert.False(_user.IsUsingSmash());
		Assert.Equal(0, SmashObjects());
	}

	[Fact]
	public void SecondSmashWaitsForTheFirstToEnd()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 5f));
		_user.UseSmash(SmashType.Tornado, SmashGrade.Normal);

		_user.UseSmash(SmashType.Bat, SmashGrade.Normal);

		Assert.Equal(SmashType.Tornado, _user.GetUsingSmashType());
		Assert.Single(_user.GetComponentsInChildren<Smash>());
	}

	[Theory]
	[InlineData(SmashType.Bat, false)]
	[InlineData(SmashType.Wing, true)]
	public void OnlyWingStartsInTheAir(SmashType kind, bool starts)
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 5f));
		_user.transform.position = new Vector3(0, 6, 0);
		TestScene.Run(0.1f);
		Assert.False(_user.IsOnGround());

		_user.UseSmash(kind, SmashGrade.Normal);

		Assert.Equal(starts, _user.IsUsingSmash());
	}

	[Fact]
	public void StartingASmashEndsTheUsersStun()
	{
		Duel(CharacterId.Penguin, new Vector3(0, 0, 5f));
		_user.SetStiff(SmashType.Attack, 3f);

		_user.UseSmash(SmashType.Tornado, SmashGrade.Normal);

		Assert.True(_user.IsUsingSmash());
		Assert.False(_user.IsStiff());
	}

	[Theory]
	[InlineData(InventoryItemType.PowerupBat, 2, 16f * 1.2f)]
	[InlineData(InventoryItemType.PowerupMine, 2, 16f)]
	[InlineData(InventoryItemType.PowerupBat, 0, 16f)]
	public void PowerupsOfTheSmashKindRaiseThePlayersSmashDamage(InventoryItemType powerup, int owned, float damage)
	{
		ClearIsland.Start();
		PlayerPrefs.SetInt("SnsInventory" + powerup, owned);
		Character player = ClearIsland.Player;
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, player.transform.position + new Vector3(0, 0, 1.5f));
		TestScene.Run(0.3f);
		player.transform.LookAt(rival.transform.position);

		player.UseSmash(SmashType.Bat, SmashGrade.Normal);
		TestScene.Run(1f);

		Assert.Equal(100 - damage, rival.GetHp(), 3);
	}
}

/// <summary>The battle scene with the stage's spawners, item boxes and obstacles cleared: the island,
/// the sea and the player (at its spawn, (0, 1, -8)) stay. Shared by the tests that place their own rivals and items.</summary>
public static class ClearIsland
{
	public static void Start()
	{
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Respawn"))
			if (go.name != "RespawnPlayer") Object.Destroy(go);
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Obstacle")) Object.Destroy(go);
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("ItemBox")) Object.Destroy(go);
		Engine.Step();
		Engine.record.Clear();
	}

	public static CharacterSns Player { get { return (CharacterSns)Gm.ctrl.GetPlayerCharacter(); } }

	/// <summary>A character from the table, made as the stage's spawners make them; it starts next frame.</summary>
	public static CharacterSns Spawn(CharacterId id, GroupType group, Vector3 position)
	{
		GameObject obj = Gm.generator.InstantiateCharacterObj(position);
		obj.transform.parent = Gm.ctrl._stageTransform;
		CharacterSns c = Gm.sns.CreateCharacter((int)id, obj, group, 1);
		c.SetAttribute(CharacterAttribute.Zako);
		return c;
	}

	/// <summary>A computer character, as RespawnEnemy makes one.</summary>
	public static CharacterSns SpawnAI(CharacterId id, GroupType group, Vector3 position)
	{
		CharacterSns c = Spawn(id, group, position);
		Gm.ctrl.SetMemberAI(c.gameObject, Gm.sns.GetAIPerformance());
		return c;
	}

	public static bool Heard(string clip)
	{
		return TestScene.Recorded("sound: " + clip + " at");
	}
}
