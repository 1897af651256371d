using UnityEngine;
using Xunit;

/// <summary>A rival that the player finishes gives its table exp; SnsDef.ExMax raises the saved level
/// with the level-up text, status message, sound and animation (CharacterSns.Death, GameSns.AddExp).</summary>
public class ExpTests
{
	/// <summary>A Penguin rival (exp 10), bumped by the hitter when there is one, pushed off the island until it dies.</summary>
	static void Finish(Character hitter)
	{
		CharacterSns rival = BattleRig.Rival((int)CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 1.2f));
		if (hitter) BattleRig.Hit(hitter, rival, new Vector3(0, 0, -2f));
		BattleRig.OffTheIsland(rival);
		Assert.True(TestScene.RunUntil(() => rival.GetState() == CharacterState.Death, 4f));
	}

	[Fact]
	public void RivalsThePlayerPushesIntoTheSeaGiveTheirExperienceUntilTheLevelRises()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		player.transform.position = new Vector3(0, 1, 0);
		Finish(null);
		Assert.Equal(0, PlayerPrefs.GetInt("SnsEx"));

		// level 1 needs SnsDef.ExMax[1] = 33
		for (int i = 0; i < 3; i++) Finish(player);
		Assert.Equal(30, PlayerPrefs.GetInt("SnsEx"));
		Assert.Equal(1, Gm.sns.GetLv());
		Assert.False(ClearIsland.Heard("SE_LVUP"));

		Finish(player);
		Assert.Equal(7, PlayerPrefs.GetInt("SnsEx"));
		Assert.Equal(2, PlayerPrefs.GetInt("SnsLv"));
		Assert.True(ClearIsland.Heard("SE_LVUP"));
		Assert.Equal("levelup", player.GetComponentInChildren<Animation>().playingClip);
		Assert.NotNull(GameObject.Find("LevelUp(Clone)"));
		Engine.Step();
		Assert.Contains(Graphics.drawn, d => d.texture && d.texture.name == "levelup");
		TestScene.AssertNoException();
	}

	[Fact]
	public void LevelStopsAtLvMax()
	{
		ClearIsland.Start();
		PlayerPrefs.SetInt("SnsLv", SnsDef.LvMax);

		Gm.sns.AddExp(SnsDef.ExMax[SnsDef.LvMax] + 1);

		Assert.Equal(SnsDef.LvMax, Gm.sns.GetLv());
		Assert.False(ClearIsland.Heard("SE_LVUP"));
		TestScene.AssertNoException();
	}
}
