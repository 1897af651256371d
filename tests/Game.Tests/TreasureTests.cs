/*
 * These tests check how treasure is drawn and handed out. Some call Gm.sns.SetTreasureItem
 * directly, and others let a TreasureBox be picked up in a BattleRig battle. Item counts are read
 * back from the inventory through Num. RecoveryHeart comes two at a time, so heart counts are
 * halved to count draws, and each table draw adds exactly one to wing + ice + heart / 2.
 */
using UnityEngine;
using Xunit;

/// <summary>The treasure box gives an item from the treasure table into the inventory
/// (GameSns.SetTreasureItem, GetInventoryItemNum, TreasureBox).</summary>
public class TreasureTests
{
	// treasure 1 (the Circle island's): SmashSuperWing x1 30%, SmashSuperIce x1 30%, RecoveryHeart x2 40%
	static readonly InventoryItemType[] Treasure1 = { InventoryItemType.SmashSuperWing, InventoryItemType.SmashSuperIce, InventoryItemType.RecoveryHeart };
	// treasure 2: SmashSuperMine x1 25%, SmashSuperTornado x1 25%, CoinSack x1 50%
	static readonly InventoryItemType[] Treasure2 = { InventoryItemType.SmashSuperMine, InventoryItemType.SmashSuperTornado, InventoryItemType.CoinSack };

	static int Num(InventoryItemType type) { return Gm.sns.GetInventoryItemNum(type); }

	/// <summary>A stage treasure box as the boss's spawner leaves one.</summary>
	static TreasureBox Box(Vector3 position, int treasureNo)
	{
		// The box is parented under the stage transform and given its treasure number, so it
		// belongs to the stage and knows which table to draw from.
		GameObject obj = Gm.generator.InstantiateModel(ModelType.Treasure, position, Vector3.zero);
		obj.transform.parent = Gm.ctrl._stageTransform;
		TreasureBox box = obj.AddComponent<TreasureBox>();
		box.InitStageTreasure(treasureNo);
		return box;
	}

	[Fact]
	public void PlayerOpeningTheBeatenBossBoxGetsAnItemOfTheTreasureTable()
	{
		BattleRig.Start(7);
		Character boss = Gm.ctrl.GetBossCharacter();
		BattleRig.OffTheIsland(boss);
		// The box appears some time after the boss falls off the island, so frames run for up to
		// four game seconds until one exists.
		Assert.True(TestScene.RunUntil(() => GameObject.FindObjectOfType(typeof(TreasureBox)), 4f));
		TreasureBox box = (TreasureBox)GameObject.FindObjectOfType(typeof(TreasureBox));
		foreach (InventoryItemType t in Treasure1) Assert.Equal(0, Num(t));

		Character player = Gm.ctrl.GetPlayerCharacter();
		// The player is put 1.2 units behind the box on the z axis so that its collider touches
		// the box's trigger. Velocity is set to zero so the player stays there.
		player.transform.position = box.transform.position + new Vector3(0, 0, -1.2f);
		player.rigidbody.velocity = Vector3.zero;
		Engine.record.Clear();
		TestScene.Run(0.2f);

		// Unity's bool conversion of a destroyed object is false, so this asserts that the box was
		// removed once it was taken.
		Assert.False(box);
		// A single heart draw gives 0 + 0 + 2 / 2 = 1, and a single wing draw gives 1 + 0 + 0 = 1.
		Assert.Equal(1, Num(Treasure1[0]) + Num(Treasure1[1]) + Num(Treasure1[2]) / 2);
		Assert.True(TestScene.Recorded("sound: SE_STAR3"));
		TestScene.AssertNoException();
	}

	[Fact]
	public void DrawsFollowTheTableProbabilitiesAndQuantities()
	{
		BattleRig.Start(7);
		for (int i = 0; i < 100; i++) Gm.sns.SetTreasureItem(1);

		int wing = Num(Treasure1[0]), ice = Num(Treasure1[1]), heart = Num(Treasure1[2]);
		Assert.Equal(100, wing + ice + heart / 2);
		Assert.Equal(0, heart % 2);
		// Out of 100 draws, about 30 each are expected for wing and ice and about 40 for heart.
		// The allowed ranges leave about 15 draws of room on either side.
		Assert.InRange(wing, 15, 45);
		Assert.InRange(ice, 15, 45);
		Assert.InRange(heart / 2, 25, 55);
		// Table 1 must never give items from table 2.
		foreach (InventoryItemType t in Treasure2) Assert.Equal(0, Num(t));
	}

	[Fact]
	public void InventoryStopsAtEachItemsMaximum()
	{
		BattleRig.Start(7);
		// Out of 600 draws, about 150 each are expected for the two smashes, well above their cap,
		// so every item hits its maximum.
		for (int i = 0; i < 600; i++) Gm.sns.SetTreasureItem(2);

		// 99 for the smashes, 1 for the coin sack
		foreach (InventoryItemType t in Treasure2) Assert.Equal(t.GetQuantityMax(), Num(t));
		Assert.Equal(99, Num(InventoryItemType.SmashSuperMine));
	}

	[Fact]
	public void TreasureNumbersOutsideTheTableGiveNothing()
	{
		BattleRig.Start(7);
		// Zero, negative and too-high numbers all fall outside the table numbers 1 and 2.
		Gm.sns.SetTreasureItem(0);
		Gm.sns.SetTreasureItem(-1);
		Gm.sns.SetTreasureItem(3);
		for (InventoryItemType t = InventoryItemType.None; t < InventoryItemType.Max; t++) Assert.Equal(0, Num(t));
	}

	[Fact]
	public void OnlyThePlayerTakesTheBoxAndItLandsFixed()
	{
		BattleRig.Start(7);
		CharacterSns rival = BattleRig.Rival((int)CharacterId.Penguin, GroupType.Red, new Vector3(3, 1, 0));
		TreasureBox box = Box(new Vector3(-3, 1, 0), 1);
		Engine.Step();
		// After one frame the box must already be kinematic, so physics no longer moves it.
		Assert.True(box.GetComponent<Rigidbody>().isKinematic);

		// SendMessage calls the box's trigger handler directly with the rival's collider, so the
		// test needs no real overlap.
		box.SendMessage("OnTriggerStay", rival.GetComponent<Collider>());
		Engine.Step();
		Assert.True(box);
		foreach (InventoryItemType t in Treasure1) Assert.Equal(0, Num(t));

		Engine.record.Clear();
		box.SendMessage("OnTriggerStay", Gm.ctrl.GetPlayerObj().GetComponent<Collider>());
		Engine.Step();
		Assert.False(box);
		Assert.Equal(1, Num(Treasure1[0]) + Num(Treasure1[1]) + Num(Treasure1[2]) / 2);
		// Exactly one star sound shows that the box gave its treasure only once.
		Assert.Equal(1, BattleRig.Count("sound: SE_STAR3"));
	}
}
