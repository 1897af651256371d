/*
 * Plays coin pick-ups in a running scene and checks the saved coin count, the recorded sounds, the
 * coin's colour and the score reported at the result. Coins come either from the scene's
 * RespawnCoin object or straight from the generator through CoinAt, and each test puts a character
 * on them and advances time. Colour reads the texture on the coin model's body. ReportedScore ends
 * the battle and reads the score from the engine's record.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Coins from the coin spawner or the generator, picked up by touch; the coin powerups and
/// the magnet.</summary>
public class CoinTests
{
	/// <summary>
	/// Pick-ups are counted through save data, which a pick-up updates by the coin's value.
	/// </summary>
	static int SavedCoins() { return Gm.ctrl.LoadDataInt(SaveDataType.SnsCoin); }

	static Coin CoinAt(Vector3 position)
	{
		return Gm.generator.InstantiateCoin(position).GetComponent<Coin>();
	}

	static string Colour(Coin coin)
	{
		// Finds the coin's model child by its clone name and takes the main texture name of the
		// body's material, for example coin_y for a yellow coin.
		return ModelType.Coin.GetBody(coin.transform.Find("3d_coin(Clone)").gameObject).renderer.material.mainTexture.name;
	}

	/// <summary>Sends the player into the sea and waits for the result, which reports the score.</summary>
	static string ReportedScore()
	{
		Gm.ctrl.GetPlayerObj().transform.position = new Vector3(0, 1, 16);
		Assert.True(TestScene.RunUntil(() => Engine.record.Exists(l => l.StartsWith("gree: report score")), 6f));
		// The score is the fourth space-separated word of the recorded line.
		return Engine.record.Find(l => l.StartsWith("gree: report score")).Split(' ')[3];
	}

	[Fact]
	public void PlayerCollectsADroppedCoinForItsValueAndFiftyPoints()
	{
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		int saved = SavedCoins();
		GameObject.Find("RespawnCoin").GetComponent<RespawnCoin>().Respawn();
		Coin coin = (Coin)Object.FindObjectOfType(typeof(Coin));
		Gm.ctrl.GetPlayerObj().transform.position = coin.transform.position;

		TestScene.Run(0.1f);
		// After a tenth of a second the coin is in its Get state and its sound has played, and 0.3
		// seconds later it is destroyed.
		Assert.Equal(CoinState.Get, coin.GetState());
		Assert.True(ClearIsland.Heard("SE_COIN"));
		TestScene.Run(0.3f);

		// Unity's bool conversion is false for a destroyed object, so this checks that the coin is
		// gone.
		Assert.False(coin);
		// A yellow coin adds one to the saved total and fifty to the score.
		Assert.Equal(saved + 1, SavedCoins());
		Assert.Equal("50", ReportedScore());
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(11, false)]
	public void RivalTakesTheCoinAwayForNothingUnlessItTakesNoItems(int id, bool taken)
	{
		// 11 is the jellyfish, which takes no items
		ClearIsland.Start();
		ClearIsland.Spawn((CharacterId)id, GroupType.Red, new Vector3(0, 1, 0));
		Coin coin = CoinAt(new Vector3(0, 1, 0));

		TestScene.Run(0.5f);

		// A rival that takes items removes the coin and plays the sound, but nothing is banked for
		// the player.
		Assert.Equal(taken, !coin);
		Assert.Equal(taken, ClearIsland.Heard("SE_COIN"));
		Assert.Equal(0, SavedCoins());
	}

	[Theory]
	[InlineData(0, 0, 0, "coin_y", 1)]
	[InlineData(7, 1, 0, "coin_r", 3)]
	[InlineData(8, 1, 0, "coin_y", 1)]
	[InlineData(SnsDef.RedCoinRangeMax, 5, 0, "coin_r", 3)]
	[InlineData(40, 5, 0, "coin_y", 1)]
	[InlineData(40, 0, 1, "coin_b", 5)]
	[InlineData(48, 0, 1, "coin_y", 1)]
	[InlineData(SnsDef.BlueCoinRangeMax, 0, 5, "coin_b", 5)]
	[InlineData(80, 5, 5, "coin_y", 1)]
	public void CoinPowerupsTurnPartOfTheRollRedOrBlue(int roll, int red, int blue, string colour, int value)
	{
		ClearIsland.Start();
		// The powerup counts are written straight to prefs under the inventory key.
		PlayerPrefs.SetInt("SnsInventory" + InventoryItemType.PowerupCoinRed, red);
		PlayerPrefs.SetInt("SnsInventory" + InventoryItemType.PowerupCoinBlue, blue);
		int seed = 0;
		// Tries seeds from 1 upward until the first Range(0,100) draw equals the wanted roll, then
		// reseeds so that the coin's draw gives that roll.
		do { UnityEngine.Random.seed = ++seed; } while (UnityEngine.Random.Range(0, 100) != roll);

		UnityEngine.Random.seed = seed;
		Coin coin = CoinAt(ClearIsland.Player.transform.position);
		// One red powerup makes roll 7 red but leaves 8 yellow, and five reach RedCoinRangeMax.
		// Blue starts at 40, so one blue makes 40 blue and 48 yellow. With five of each, 80 is
		// still yellow.
		Assert.Equal(colour, Colour(coin));
		TestScene.Run(0.5f);

		Assert.False(coin);
		Assert.Equal(value, SavedCoins());
	}

	[Fact]
	public void ScoreStopsAtItsMaximum()
	{
		ClearIsland.Start();
		// Starting 20 below the maximum, the coin's 50 points would pass it, so the reported score
		// must stop at ScoreMax.
		Gm.ctrl.AddScore(SnsDef.ScoreMax - 20);
		CoinAt(ClearIsland.Player.transform.position);
		TestScene.Run(0.5f);

		Assert.Equal(SnsDef.ScoreMax.ToString(), ReportedScore());
	}

	[Fact]
	public void EquippedMagnetPullsCoinsToThePlayerForAMinute()
	{
		// Two battles share a fresh prefs file: the first saves the magnet as equipped, and the
		// second must start with the magnet on the player.
		string prefs = TestScene.NewPrefsFile();
		TestScene.StartBattle(prefs);
		Gm.ctrl.SaveDataInt(SaveDataType.SnsEquipItemType, (int)InventoryItemType.EnhanceMagnet);
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle(prefs);
		GameObject player = Gm.ctrl.GetPlayerObj();
		Assert.NotNull(player.GetComponentInChildren<Magnet>());
		Coin coin = CoinAt(player.transform.position + new Vector3(2.5f, 0, 1));

		TestScene.Run(0.5f);
		// Half a second must pull the coin from about 2.69 away, the length of (2.5,0,1), to
		// within 2.2.
		Assert.True(Vector3.Distance(coin.transform.position, player.transform.position) < 2.2f);
		Assert.True(TestScene.RunUntil(() => !coin, 3f));
		Assert.Equal(1, SavedCoins());

		// A further sixty seconds must take the magnet off.
		TestScene.Run(60f);
		Assert.Null(player.GetComponentInChildren<Magnet>());
	}

	[Fact]
	public void MagnetPullsAlongTheGroundAndOnlyWithinItsReach()
	{
		ClearIsland.Start();
		GameObject player = Gm.ctrl.GetPlayerObj();
		// The magnet effect is made and parented to the player by hand, without equipping the
		// item.
		Gm.generator.InstantiateMagnetEffect(player.transform.position).transform.parent = player.transform;
		Vector3 near = player.transform.position + new Vector3(2.5f, 1.5f, 0);
		Vector3 far = player.transform.position + new Vector3(-3.6f, 0, 0);
		Coin nearCoin = CoinAt(near), farCoin = CoinAt(far);

		TestScene.Run(0.2f);

		// The far coin, 3.6 away, must not move at all. The near coin moves at least 0.5 toward
		// the player along x while keeping its height and z.
		Assert.Equal(far, farCoin.transform.position);
		Assert.True(nearCoin.transform.position.x < near.x - 0.5f);
		Assert.Equal(near.y, nearCoin.transform.position.y, 4);
		Assert.Equal(near.z, nearCoin.transform.position.z, 4);
	}
}
