/*
 * Starts a battle and reads each data table component on the game controller. It checks chosen
 * rows against the CSV lines quoted in the comments, the fallbacks for numbers outside a table,
 * the pick frequencies of the enemy table and the links between tables. One test switches the
 * current culture to one that writes decimal commas, to show that the tables and the stage layout
 * still read the same. Table fetches a table by its component type from the controller object.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Xunit;

/// <summary>The DataSns tables, each read through its own class as GameSns loads them.</summary>
public class DataTests
{
	/// <summary>
	/// GetComponent gives null when the controller lacks T, so a missing table fails with a null
	/// reference.
	/// </summary>
	static T Table<T>() where T : Component { return Gm.ctrl.GetComponent<T>(); }

	[Fact]
	public void EachTableReadsAKnownRow()
	{
		TestScene.StartBattle();

		// CharacterData.csv 4,4,4,11,10,12,10,110,100,100,100,100,12,3,1,2
		CharacterData eskimo = Table<CharacterTable>().GetCharacterData(4);
		Assert.Equal(CharacterType.Eskimo, eskimo.characterType);
		// In the quoted row, attack is the fourth column (11) and HpMax is the eighth (110).
		Assert.Equal(11f, eskimo.attack);
		Assert.Equal(110f, eskimo.HpMax);
		Assert.True(eskimo.enableGetItem);
		Assert.Equal(SmashGrade.Super, eskimo.skillSmashGrade);
		// EnemyTable.csv 2,71,3,...
		Assert.Equal(71, Table<EnemyTable>().GetBossCharacterID(2));
		// IslandTable.csv 2,2,1,2,120,1,1,120
		IslandTableData island = Table<IslandTable>().GetIslandData(2);
		Assert.Equal(IslandType.Circle, island.islandType);
		Assert.Equal(120, island.battleTime);
		// TreasureTable.csv 2,3,30,1,2500,34,1,2500,40,1,5000
		TreasureTable treasure = Table<TreasureTable>();
		Assert.Equal(3, treasure.GetTreasureNum(2));
		Assert.Equal(InventoryItemType.CoinSack, treasure.GetTreasureItemType(2, 3));
		// Item 3 of record 2 is the last triple of the row, item 40 with quantity 1 and weight
		// 5000.
		Assert.Equal(5000, treasure.GetTreasureItemProbability(2, 3));
		// NodeTable.csv 1,104,9,0.5,0,3,103,105,101 (nodes made on the Circle ground)
		Node node = GameObject.Find("104").GetComponent<Node>();
		Assert.Equal(new Vector3(9, 0.5f, 0), node.transform.position);
		// The node takes its name and position from the row, and the last three numbers become its
		// links.
		Assert.Equal(new[] { 103, 105, 101 }, node._graph);
	}

	[Fact]
	public void TablesAndLayoutReadAlikeOnADeviceThatWritesDecimalCommas()
	{
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
		// With "." as the group separator, parsing 10.5 by the current culture would give 105, so
		// any parse that depends on the culture shows up as a wrong value.
		comma.NumberFormat.NumberDecimalSeparator = ",";
		comma.NumberFormat.NumberGroupSeparator = ".";
		CultureInfo.CurrentCulture = comma;
		try {
			TestScene.StartBattle();
			CharacterTable table = Table<CharacterTable>();
			// The row goes into number 15, which otherwise has no character.
			table.SetCharacterTableRecord(15, "15,1,1,10.5,10,10,10,100,110,80,90,100,10,3,1,0".Split(','));

			Assert.Equal(10.5f, table.GetCharacterData(15).attack);
			// NodeTable.csv 1,104,9,0.5,0,... and Stage_Circle.csv 5,2,70,0,90,1.5,1.5,1.5
			Assert.Equal(new Vector3(9, 0.5f, 0), GameObject.Find("104").transform.position);
			Assert.Contains(Gm.ctrl._stageTransform.GetComponentsInChildren<Transform>(), t => t.localScale == new Vector3(1.5f, 1.5f, 1.5f));
		} finally {
			// Restores the culture so that later tests in the same process parse as before.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void CharacterRowsAreFoundByTheirNumberNotTheirPlace()
	{
		TestScene.StartBattle();
		CharacterTable table = Table<CharacterTable>();

		// row 71 follows row 14 in the file
		Assert.Equal(CharacterType.WhiteBear, table.GetCharacterData((int)CharacterId.DaemonBear).characterType);
		Assert.Equal(300f, table.GetCharacterData((int)CharacterId.DaemonBear).HpMax);
		// Numbers 15, 0 and 201 have no row and give a record of type None rather than throwing.
		Assert.Equal(CharacterType.None, table.GetCharacterData(15).characterType);
		Assert.Equal(CharacterType.None, table.GetCharacterData(0).characterType);
		Assert.Equal(CharacterType.None, table.GetCharacterData(201).characterType);
	}

	[Fact]
	public void EnemyPicksFollowTheProbabilitiesAndAlwaysGiveACharacter()
	{
		TestScene.StartBattle();
		EnemyTable table = Table<EnemyTable>();
		Dictionary<int, int> picks = new Dictionary<int, int>();

		for (int i = 0; i < 2000; i++) {
			EnemyTableData data = table.GetEnemyData(1);
			picks[data.characterId] = picks.ContainsKey(data.characterId) ? picks[data.characterId] + 1 : 1;
		}

		// 1,5,3,11,5000,10,12,3000,10,1,2000,15
		Assert.Equal(new[] { 1, 11, 12 }, new SortedSet<int>(picks.Keys));
		// Weights of 5000, 3000 and 2000 out of 10000 give expected counts of 1000, 600 and 400,
		// with margins of 15, 20 and 25 percent.
		Assert.InRange(picks[11], 850, 1150);
		Assert.InRange(picks[12], 480, 720);
		Assert.InRange(picks[1], 300, 500);
		// Enemy table 3 gives character 0.
		Assert.Equal(0, table.GetEnemyData(3).characterId);
	}

	[Fact]
	public void IslandNumbersOutsideTheTableAreClampedToItsEnds()
	{
		TestScene.StartBattle();
		IslandTable table = Table<IslandTable>();

		// Numbers below the first record give record 1's 90 seconds, and numbers above the last
		// give the last record's 120.
		Assert.Equal(90, table.GetIslandData(0).battleTime);
		Assert.Equal(90, table.GetIslandData(-5).battleTime);
		Assert.Equal(120, table.GetIslandData(99).battleTime);
	}

	[Fact]
	public void TreasureLookupsOutsideARecordGiveNothing()
	{
		TestScene.StartBattle();
		TreasureTable table = Table<TreasureTable>();

		// Records and their items count from 1, so 0, 3 or 4 fall outside and give None or 0.
		Assert.Equal(2, table.GetRecordNum());
		Assert.Equal(0, table.GetTreasureNum(3));
		Assert.Equal(InventoryItemType.None, table.GetTreasureItemType(1, 4));
		Assert.Equal(InventoryItemType.None, table.GetTreasureItemType(1, 0));
		Assert.Equal(0, table.GetTreasureItemQuantity(3, 1));
		Assert.Equal(0, table.GetTreasureItemProbability(0, 1));
	}

	[Fact]
	public void EveryTreasureBoxGivesAnItem()
	{
		TestScene.StartBattle();
		TreasureTable table = Table<TreasureTable>();

		for (int no = 1; no <= table.GetRecordNum(); no++) {
			int sum = 0;
			for (int id = 1; id <= table.GetTreasureNum(no); id++) {
				Assert.NotEqual(InventoryItemType.None, table.GetTreasureItemType(no, id));
				Assert.True(table.GetTreasureItemQuantity(no, id) > 0);
				sum += table.GetTreasureItemProbability(no, id);
			}
			// Within each record the item weights must add up to ProbabilityMax, so every draw
			// lands on an item.
			Assert.Equal(SnsDef.ProbabilityMax, sum);
		}
	}

	[Fact]
	public void EveryEnemyAndBossIdIsACharacterAndEveryIslandHasItsTablesAndLayout()
	{
		TestScene.StartBattle();
		CharacterTable characters = Table<CharacterTable>();
		EnemyTable enemies = Table<EnemyTable>();
		IslandTable islands = Table<IslandTable>();

		for (int stage = 1; stage <= 2; stage++) {
			// Each island is checked fifty times because the enemy pick is random, which lets most
			// weighted entries come up.
			for (int i = 0; i < 50; i++) {
				IslandTableData island = islands.GetIslandData(stage);
				Assert.NotNull(Lib.GetTextData(SnsDef.DataFolder + "Stage_" + island.islandType));
				Assert.NotEqual(CharacterType.None, characters.GetCharacterData(enemies.GetBossCharacterID(island.enemyTableNo)).characterType);
				Assert.NotEqual(CharacterType.None, characters.GetCharacterData(enemies.GetEnemyData(island.enemyTableNo).characterId).characterType);
			}
		}
	}

	[Fact]
	public void EveryNodeLinkReachesANodeOfTheGround()
	{
		TestScene.StartBattle();

		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Node")) {
			Node node = go.GetComponent<Node>();
			// Every link within the node's count must resolve to an existing node other than
			// itself.
			for (int i = 0; i < node.GetGraphNum(); i++) {
				Assert.NotNull(node.GetNode(i));
				Assert.NotSame(node, node.GetNode(i));
			}
		}
	}
}
