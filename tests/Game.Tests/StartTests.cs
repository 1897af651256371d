/*
 * Checks that the splash start signs in, switches to battle mode and spawns a player.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashSignsInAndLoadsTheBattleScene()
	{
		TestScene.StartBattle();
		Assert.True(Gree.Authorizer.IsAuthorized());
		Assert.Equal(GameMode.Battle, Gm.ctrl.GetGameMode());
		Assert.NotNull(Gm.ctrl.GetPlayerObj());
	}
}
