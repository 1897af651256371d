/*
 * Tests the effects of item boxes on ClearIsland characters. Boxes are made with the generator and
 * parented to the stage, as the stage layout makes them, and a character picks one up by touching
 * it. Each test checks the box's effect over simulated time: drink stat boosts and their timers,
 * fish healing, capsule growth, and smash items that stay in their box. Item timers are paused
 * outside the battle state. The respawn tests show the item box spawner refilling its spot ten
 * seconds after a pickup and rerolling a box left for a minute, and the obstacle spawner bringing
 * back a sunk ice block.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Item boxes picked up by touch (the host's contacts) and their effects; the item box
/// and obstacle spawners.</summary>
public class ItemBoxTests
{
	/// <summary>A box as the stage layout makes one.</summary>
	static ItemBox Box(ItemBoxType type, Vector3 at)
	{
		// The generator builds the object; SetItemBoxType then sets the type on the ItemBox
		// component itself.
		GameObject obj = Gm.generator.InstantiateItemBox(type, at);
		obj.transform.parent = Gm.ctrl._stageTransform;
		ItemBox box = obj.GetComponent<ItemBox>();
		box.SetItemBoxType(type);
		return box;
	}

	/// <summary>A box at the player's feet, touched in the next frames.</summary>
	static ItemBox BoxAtPlayer(ItemBoxType type)
	{
		// The box sits half a unit below the player's position, where the player's collider
		// touches it; the 0.1 s run lets that contact happen before the box is returned.
		ItemBox box = Box(type, ClearIsland.Player.transform.position - new Vector3(0, 0.5f, 0));
		TestScene.Run(0.1f);
		return box;
	}

	static float Stat(Character c, string stat)
	{
		// Any name other than "attack" or "defense" reads the speed.
		switch (stat) {
		case "attack": return c.GetAttack();
		case "defense": return c.GetDefense();
		default: return c.GetSpeed();
		}
	}

	[Fact]
	public void PlayerTakesTheStagesItemBoxInItsWay()
	{
		// A fixed seed makes the stage place the same item box every run.
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		TestScene.Run(0.2f);
		GameObject obj = GameObject.FindWithTag("ItemBox");
		ItemBox box = obj.GetComponent<ItemBox>();
		Character player = Gm.ctrl.GetPlayerCharacter();
		// Half a unit above the box puts the player on top of it, so the next run brings the
		// contact.
		player.transform.position = obj.transform.position + new Vector3(0, 0.5f, 0);

		TestScene.Run(0.2f);

		// A destroyed Unity object compares as false, which shows the box was taken.
		Assert.False(obj);
		Assert.True(ClearIsland.Heard("SE_ITEMGET"));
		Assert.Equal(box.GetItemBoxType().GetSmashType(), player.GetEquipSmashType());
		Assert.NotEqual(SmashType.None, player.GetEquipSmashType());
	}

	[Theory]
	[InlineData(ItemBoxType.AttackDrink, "attack", 10f)]
	[InlineData(ItemBoxType.DefenseDrink, "defense", 10f)]
	[InlineData(ItemBoxType.SpeedDrink, "speed", 8.8f)]
	public void DrinkRaisesItsStatByHalfForFifteenSeconds(ItemBoxType type, string stat, float normal)
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		// Base values are 10 for attack and defense and 8.8 for speed, compared to 3 decimals.
		Assert.Equal(normal, Stat(player, stat), 3);

		ItemBox box = BoxAtPlayer(type);
		Assert.False(box);
		// One and a half times the base: 10 becomes 15 and 8.8 becomes 13.2.
		Assert.Equal(normal * 1.5f, Stat(player, stat), 3);
		// Still raised at about 14.6 s; back to normal by 15.6 s, so the boost lasts 15 s.
		TestScene.Run(14.5f);
		Assert.Equal(normal * 1.5f, Stat(player, stat), 3);
		TestScene.Run(1f);

		Assert.Equal(normal, Stat(player, stat), 3);
		Assert.Equal(DrinkType.None, player.GetDrinkType());
	}

	[Fact]
	public void SameDrinkAgainRestartsItsTime()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		BoxAtPlayer(ItemBoxType.AttackDrink);
		TestScene.Run(10f);

		ItemBox second = BoxAtPlayer(ItemBoxType.AttackDrink);
		Assert.False(second);
		// The second drink came at about 10.1 s; without a restart the boost would have ended near
		// 15 s, but it still holds at about 20.2 s.
		TestScene.Run(10f);
		Assert.Equal(DrinkType.AttackDrink, player.GetDrinkType());

		// At about 26.2 s, more than 15 s after the second drink, the boost is gone.
		TestScene.Run(6f);
		Assert.Equal(DrinkType.None, player.GetDrinkType());
	}

	[Fact]
	public void OtherDrinkTakesTheFirstOnesPlace()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		BoxAtPlayer(ItemBoxType.AttackDrink);

		BoxAtPlayer(ItemBoxType.SpeedDrink);

		Assert.Equal(DrinkType.SpeedDrink, player.GetDrinkType());
		// Attack is back at its base of 10, so the speed drink replaced the attack boost.
		Assert.Equal(10f, player.GetAttack(), 3);
		Assert.Equal(8.8f * 1.5f, player.GetSpeed(), 3);
	}

	[Fact]
	public void StrongDrinkLeavesOrdinaryDrinksInTheirBox()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		player.UseDrink(DrinkType.StrongDrink);

		// With a strong drink active, the ordinary drink box is not taken, and the strong drink
		// stays even after 30 s.
		ItemBox drink = BoxAtPlayer(ItemBoxType.DefenseDrink);

		Assert.True(drink);
		Assert.Equal(DrinkType.StrongDrink, player.GetDrinkType());
		// a strong drink raises every stat
		Assert.Equal(15f, player.GetAttack(), 3);
		Assert.Equal(15f, player.GetDefense(), 3);
		TestScene.Run(30f);
		Assert.Equal(DrinkType.StrongDrink, player.GetDrinkType());
	}

	[Fact]
	public void FishBringsBackFullHp()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		// Removing 70 hp leaves the player in the Low state, so the fish has something to restore.
		player.RemoveHp(70);
		Assert.Equal(HpState.Low, player.GetHpState());

		ItemBox box = BoxAtPlayer(ItemBoxType.Fish);

		Assert.False(box);
		Assert.True(player.IsHpFull());
		Assert.Equal(HpState.High, player.GetHpState());
		Assert.True(ClearIsland.Heard("SE_RECOVERY"));
		Assert.NotNull(player.GetComponentInChildren<ParticleHeart>());
	}

	[Fact]
	public void CapsuleMakesTheCharacterBigAndHeavyForAWhile()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		// The starting scale and mass are kept to measure the capsule's changes against them.
		float size = player.transform.localScale.x, mass = player.rigidbody.mass;

		BoxAtPlayer(ItemBoxType.Capsule);
		Assert.True(ClearIsland.Heard("SE_BIG"));
		// Mass rises to 1.4 times at once; the size grows over time to 0.8 larger by about 3 s, is
		// still large at about 9 s, and by about 12 s the sizes return and SE_SMALL plays.
		Assert.Equal(mass * 1.4f, player.rigidbody.mass, 3);
		TestScene.Run(3f);
		Assert.Equal(size + 0.8f, player.transform.localScale.x, 3);
		TestScene.Run(6f);
		Assert.Equal(size + 0.8f, player.transform.localScale.x, 3);

		TestScene.Run(3f);
		Assert.True(ClearIsland.Heard("SE_SMALL"));
		Assert.Equal(size, player.transform.localScale.x, 3);
		Assert.Equal(mass, player.rigidbody.mass, 3);
		Assert.False(player.IsUseCapsule());
	}

	[Fact]
	public void CapsuleDoesNotCutASuperCapsuleShort()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		float size = player.transform.localScale.x, mass = player.rigidbody.mass;
		player.UseCapsule(CapsuleType.SuperBig);
		TestScene.Run(3f);

		// The ordinary capsule box is taken and removed, but the super capsule's size (+1.5) and
		// mass (twice) still hold 10 s later.
		ItemBox box = BoxAtPlayer(ItemBoxType.Capsule);
		TestScene.Run(10f);

		Assert.False(box);
		Assert.Equal(size + 1.5f, player.transform.localScale.x, 3);
		Assert.Equal(mass * 2f, player.rigidbody.mass, 3);
	}

	[Fact]
	public void SuperCapsuleOnALargeCharacterEndsLikeAnyOther()
	{
		ClearIsland.Start();
		// the mammoth's size 1.56 plus the super capsule's 1.5 passes the largest size, 3
		CharacterSns mammoth = ClearIsland.Spawn(CharacterId.Mammoth, GroupType.Red, new Vector3(0, 1, 0));
		TestScene.Run(0.2f);
		float size = mammoth.transform.localScale.x;

		mammoth.UseCapsule(CapsuleType.SuperBig);
		TestScene.Run(5f);
		// The size is capped at 3.
		Assert.Equal(3f, mammoth.transform.localScale.x, 3);
		TestScene.Run(60f);

		// After 60 more seconds the capsule has ended, and the size is back to the mammoth's own.
		Assert.False(mammoth.IsUseCapsule(), "the super capsule never ended");
		Assert.Equal(size, mammoth.transform.localScale.x, 3);
	}

	public enum Holder { HoldingASmashItem, UsingASmash, TakingNoItems }

	[Theory]
	[InlineData(Holder.HoldingASmashItem)]
	[InlineData(Holder.UsingASmash)]
	[InlineData(Holder.TakingNoItems)]
	public void SmashItemStaysInItsBox(Holder holder)
	{
		ClearIsland.Start();
		// 11 is the jellyfish, which takes no items
		CharacterSns c = ClearIsland.Spawn(holder == Holder.TakingNoItems ? (CharacterId)11 : CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 0));
		TestScene.Run(0.2f);
		if (holder == Holder.HoldingASmashItem) {
			// A bat box under the character gives it Bat first, so it is already holding a smash
			// item.
			Box(ItemBoxType.Bat, new Vector3(0, 0.5f, 0));
			TestScene.Run(0.2f);
			Assert.Equal(SmashType.Bat, c.GetEquipSmashType());
		}
		if (holder == Holder.UsingASmash) c.UseSmash(SmashType.Tornado, SmashGrade.Normal);

		// In all three cases the wing box stays where it is, and the character does not equip
		// Wing.
		ItemBox wing = Box(ItemBoxType.Wing, new Vector3(0, 0.5f, 0));
		TestScene.Run(0.5f);

		Assert.True(wing);
		Assert.NotEqual(SmashType.Wing, c.GetEquipSmashType());
	}

	[Fact]
	public void ItemTimeStandsStillOutsideTheBattleItself()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		BoxAtPlayer(ItemBoxType.AttackDrink);
		// In the Menu state the drink timer stands still: 20 s pass and the attack drink is still
		// active.
		Gm.ctrl.SetGameModeState((int)BattleState.Menu);

		TestScene.Run(20f);
		Assert.Equal(DrinkType.AttackDrink, player.GetDrinkType());

		Gm.ctrl.SetGameModeState((int)BattleState.BattleNow);
		// Back in battle, 15.5 s run out the 15 s boost.
		TestScene.Run(15.5f);
		Assert.Equal(DrinkType.None, player.GetDrinkType());
	}

	[Fact]
	public void TakenBoxComesBackTenSecondsLater()
	{
		ClearIsland.Start();
		GameObject spawner = Gm.generator.InstantiateRespawn(RespawnType.ItemBox, new Vector3(0, 0.5f, 3));
		// With Fish as its only type, the spawner places a Fish box within 0.1 s.
		spawner.GetComponent<RespawnItemBox>().AddObjectType(ItemBoxType.Fish);
		TestScene.Run(0.1f);
		GameObject first = GameObject.FindWithTag("ItemBox");
		Assert.Equal(ItemBoxType.Fish, first.GetComponent<ItemBox>().GetItemBoxType());

		CharacterSns taker = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 3));
		TestScene.Run(0.2f);
		Assert.False(first);
		// The taker is moved away, so it doesn't grab the next box as soon as it appears.
		taker.transform.position = new Vector3(4, 1, 3);
		// There is still no box at about 9.5 s after the pickup; one is back by 10 s, of the same
		// type and at the spawner's spot.
		TestScene.Run(9.5f);
		Assert.Null(GameObject.FindWithTag("ItemBox"));
		TestScene.Run(0.5f);

		GameObject next = GameObject.FindWithTag("ItemBox");
		Assert.NotNull(next);
		Assert.Equal(ItemBoxType.Fish, next.GetComponent<ItemBox>().GetItemBoxType());
		Assert.Equal(new Vector3(0, 0.5f, 3), next.transform.position);
	}

	[Theory]
	[InlineData(1, false)]
	[InlineData(2, true)]
	public void BoxLeftAMinuteIsRolledAgainWhenThereIsAChoice(int kinds, bool rolled)
	{
		ClearIsland.Start();
		GameObject spawner = Gm.generator.InstantiateRespawn(RespawnType.ItemBox, new Vector3(0, 0.5f, 3));
		RespawnItemBox respawn = spawner.GetComponent<RespawnItemBox>();
		respawn.AddObjectType(ItemBoxType.Fish);
		// A second type gives the spawner a choice.
		if (kinds == 2) respawn.AddObjectType(ItemBoxType.Capsule);
		TestScene.Run(0.1f);
		GameObject first = GameObject.FindWithTag("ItemBox");

		// The box still stands at about 59.6 s; by 60.6 s it has been replaced if there were two
		// kinds and kept if there was one, and either way a box is there.
		TestScene.Run(59.5f);
		Assert.True(first);
		TestScene.Run(1f);

		Assert.Equal(rolled, !first);
		Assert.NotNull(GameObject.FindWithTag("ItemBox"));
	}

	static GameObject StageObstacleAtTheRespawnSpot()
	{
		// Returns the obstacle within 1 unit of the spot at (-5, 0.5, 3), or null when there is
		// none.
		return System.Array.Find(GameObject.FindGameObjectsWithTag("Obstacle"), o => Vector3.Distance(o.transform.position, new Vector3(-5, 0.5f, 3)) < 1f);
	}

	[Fact]
	public void StageObstacleThatSankComesBackTenSecondsAfterItIsGone()
	{
		TestScene.StartBattle();
		GameObject block = StageObstacleAtTheRespawnSpot();
		Assert.StartsWith("IceBlockMove", block.name);

		// Moving the block to x -15 puts it in the sea; the splash sound follows within 2 s, the
		// block lasts about 9 s more, then it is destroyed.
		block.transform.position = new Vector3(-15, 0.5f, 3);
		Assert.True(TestScene.RunUntil(() => ClearIsland.Heard("SE_FALLSEA"), 2f));
		TestScene.Run(9f);
		Assert.True(block);
		Assert.True(TestScene.RunUntil(() => !block, 2f));
		// After it is gone, the spot stays empty for 9.5 s, and a new ice block appears within
		// 10.5 s.
		TestScene.Run(9.5f);
		Assert.Null(StageObstacleAtTheRespawnSpot());
		TestScene.Run(1f);

		Assert.StartsWith("IceBlockMove", StageObstacleAtTheRespawnSpot().name);
	}

	[Fact]
	public void ObstacleSpawnerRollingNoneLeavesTheSpotEmpty()
	{
		ClearIsland.Start();
		GameObject spawner = Gm.generator.InstantiateRespawn(RespawnType.Obstacle, new Vector3(-5, 0.5f, 3));
		// The spawner's only type is None, so after 25 s there is still no obstacle, and no
		// exception has been raised.
		spawner.GetComponent<RespawnObstacle>().AddObjectType(ObstacleType.None);

		TestScene.Run(25f);

		Assert.Null(GameObject.FindWithTag("Obstacle"));
		TestScene.AssertNoException();
	}
}
