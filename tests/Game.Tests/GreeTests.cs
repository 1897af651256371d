/*
 * Tests drive the GreeController on the game controller, which each test gets by starting a fresh
 * battle. A score sent to a leaderboard comes back as that board's high score and rank, and is
 * also kept in the saved "HighScore" pref across runs. Dashboard launches and wallet payments
 * write lines to Engine.record. Each payment resets its progress, pays, then reads the progress,
 * so the result reflects only that payment.
 */
using UnityEngine;
using Xunit;

/// <summary>GreeController on the GameController object: leaderboard, dashboards, wallet.</summary>
public class GreeTests
{
	// The GREE stand-in keeps the best scores in a file beside the saves, so each test starts with none.
	static GreeController Controller()
	{
		// A new battle puts a GreeController on Gm.ctrl, so the next line finds one.
		TestScene.StartBattle();
		return Gm.ctrl.GetComponent<GreeController>();
	}

	static GreePaymentProgress Pay(GreeController gree, bool bypass)
	{
		// Progress is reset first, so a state left by an earlier payment can't show as this
		// payment's result.
		gree.InitPaymentProgress();
		gree.WalletPayment("item1", "Super Wing", 100, 1, "http://img.example/wing.png", "a wing", bypass);
		return gree.GetPaymentProgress();
	}

	[Fact]
	public void SentScoreComesBackWithItsRankAndIsTheSavedHighScore()
	{
		GreeController gree = Controller();

		gree.SendLeaderboard(9101, 1234);

		Assert.Equal(1234, gree.GetLeaderboardHighScore(9101));
		Assert.Equal(1, gree.GetLeaderboardRanking(9101));
		// The sent score is also written to the saved "HighScore" pref.
		Assert.Equal(1234, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void HighScoreIsKeptWhenTheNextRunSendsLess()
	{
		string saves = TestScene.NewPrefsFile();
		// Both starts use the same prefs file, so the second run reads the first run's saved best
		// of 100.
		TestScene.StartBattle(saves);
		Gm.ctrl.GetComponent<GreeController>().SendLeaderboard(9102, 100);

		TestScene.StartBattle(saves);
		GreeController gree = Gm.ctrl.GetComponent<GreeController>();
		// Zero is below the saved 100, so the kept best stays 100.
		gree.SendLeaderboard(9102, 0);

		Assert.Equal(100, gree.GetLeaderboardHighScore(9102));
		Assert.Equal(100, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void NoScoreSentGivesNoHighScoreOrRank()
	{
		GreeController gree = Controller();

		// A board that got no score reports 0 for both the high score and the rank.
		Assert.Equal(0, gree.GetLeaderboardHighScore(9105));
		Assert.Equal(0, gree.GetLeaderboardRanking(9105));
	}

	[Fact]
	public void DashboardsAreLaunchedWithTheirParameters()
	{
		GreeController gree = Controller();

		gree.LaunchDashBoardOfTop();
		gree.LaunchDashBoardOfLeaderboardRanking(1001);

		// The top dashboard logs KeyMode 1 and the ranking dashboard logs KeyMode 3 with its
		// leaderboard id, both for user 1.
		Assert.Contains("gree: dashboard KeyMode=1 app_id=YOUR_GREE_APP_ID user_id=1", Engine.record);
		Assert.Contains("gree: dashboard KeyMode=3 app_id=YOUR_GREE_APP_ID leaderboard_id=1001 user_id=1", Engine.record);
	}

	[Fact]
	public void WalletPaymentEndsInErrorWhenUnpaid()
	{
		GreeController gree = Controller();

		Assert.Equal(GreePaymentProgress.Error, Pay(gree, false));
		Assert.Contains("gree: payment", string.Join("\n", Engine.record));
	}

	[Fact]
	public void WalletPaymentSucceedsWhenPaid()
	{
		GreeController gree = Controller();

		// The try/finally resets the flag, so later tests see an unpaid wallet again.
		Gree.Wallet.paysForTest = true;
		try {
			Assert.Equal(GreePaymentProgress.Successed, Pay(gree, false));
		}
		finally {
			Gree.Wallet.paysForTest = false;
		}
	}

	[Fact]
	public void BypassedPaymentSucceedsWithoutTheWallet()
	{
		GreeController gree = Controller();

		// With bypass true the wallet is never called, so no payment line is recorded.
		Assert.Equal(GreePaymentProgress.Successed, Pay(gree, true));
		Assert.DoesNotContain("gree: payment", string.Join("\n", Engine.record));
	}
}
