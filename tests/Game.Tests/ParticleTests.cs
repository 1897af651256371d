/*
 * Tests the effect objects made through the generator and the character methods. Some effects are
 * turned on and off with a state: stun stars show while a character is stunned. Others destroy
 * themselves after a time: the heart, the star crash, the contact spark and the timed particles
 * last about a second. The level-up text grows, rises and follows the player, then shrinks and
 * goes after about four seconds. The snow made with the stage stays.
 */
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The effect objects the game makes through the generator: stun stars, the heart, the
/// level-up text, the star crash and the timed one-shot particles.</summary>
public class ParticleTests
{
	static GameObject StarOf(Character c)
	{
		// The Star child is found even when it is inactive; the test checks its activeSelf.
		return c.transform.Find("Star(Clone)").gameObject;
	}

	[Fact]
	public void BatStunShowsSpinningStarsUntilTheStunEnds()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		// The rival stands 1.6 units ahead, and LookAt turns the player toward it, so the bat
		// hits.
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, player.transform.position + new Vector3(0, 0, 1.6f));
		TestScene.Run(0.3f);
		player.transform.LookAt(rival.transform.position);
		Assert.False(StarOf(rival).activeSelf);

		player.UseSmash(SmashType.Bat, SmashGrade.Normal);
		Assert.True(TestScene.RunUntil(() => rival.IsStiff(), 1f));

		GameObject star = StarOf(rival);
		Assert.True(star.activeSelf);
		Animation spin = star.transform.Find("3d_star").GetComponent<Animation>();
		Assert.True(spin.IsPlaying("star"));
		// At 0.7 s the stars are still spinning; once the stun ends, they are turned off and the
		// animation stops.
		TestScene.Run(0.7f);
		Assert.True(spin.IsPlaying("star"));
		Assert.True(TestScene.RunUntil(() => !rival.IsStiff(), 0.5f));
		Assert.False(star.activeSelf);
		Assert.False(spin.isPlaying);
	}

	[Theory]
	[InlineData(0.5f, false)]
	[InlineData(0.6f, true)]
	public void StarsShowOnlyForStunsLongerThanAHit(float seconds, bool shown)
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;

		// A 0.5 s stun shows no stars and a 0.6 s one does, so the threshold lies between the two.
		player.SetStiff(SmashType.Attack, seconds);

		Assert.Equal(shown, StarOf(player).activeSelf);
	}

	[Fact]
	public void HeartPlaysOnceOverTheCharacterAndGoes()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;

		player.UseFish();
		ParticleHeart heart = player.GetComponentInChildren<ParticleHeart>();
		Assert.NotNull(heart);
		// The heart is still there at 0.9 s and gone by 1.2 s.
		TestScene.Run(0.9f);
		Assert.True(heart);
		Assert.True(heart.transform.Find("3d_heart").GetComponent<Animation>().IsPlaying("ArmatureAction"));
		TestScene.Run(0.3f);

		Assert.False(heart);
	}

	[Fact]
	public void StarCrashPlaysOnceAndGoes()
	{
		ClearIsland.Start();

		GameObject crash = Gm.generator.InstantiateParticle(ParticleType.StarCrash, new Vector3(1, 1, 1));
		// The crash is parented to the stage transform.
		Assert.Same(Gm.ctrl._stageTransform, crash.transform.parent);
		TestScene.Run(0.9f);
		Assert.True(crash);
		TestScene.Run(0.3f);

		Assert.False(crash);
	}

	[Fact]
	public void LevelUpTextPopsUpOverThePlayerAndShrinksAway()
	{
		ClearIsland.Start();
		GameObject player = Gm.ctrl.GetPlayerObj();

		GameObject text = Gm.generator.InstantiateParticle(ParticleType.LevelUp_1, player.transform.position);
		// The text starts at scale zero; at 0.5 s it is half size and 0.75 above the player, so it
		// grows and rises at the same pace.
		Assert.Equal(Vector3.zero, text.transform.localScale);
		TestScene.Run(0.5f);
		Assert.Equal(0.5f, text.transform.localScale.x, 2);
		Assert.Equal(player.transform.position.y + 0.75f, text.transform.position.y, 2);

		// The player is moved to check that the text follows it in x and z.
		player.transform.position += new Vector3(2, 0, 1);
		TestScene.Run(1f);
		// full size and height, to within the last step's growth (1/30)
		Assert.InRange(text.transform.localScale.x, 0.96f, 1f);
		Assert.InRange(text.transform.position.y - player.transform.position.y, 1.45f, 1.5f);
		Assert.Equal(player.transform.position.x, text.transform.position.x, 4);
		Assert.Equal(player.transform.position.z, text.transform.position.z, 4);
		Assert.True(Vector3.Angle(text.transform.forward, Camera.main.transform.position - text.transform.position) < 1f);

		// After reaching full size it shrinks: 0.5 at about 2.5 s and 0 at about 3.5 s; it is
		// destroyed between about 3.9 and 4.1 s.
		TestScene.Run(1f);
		Assert.Equal(0.5f, text.transform.localScale.x, 1);
		TestScene.Run(1f);
		Assert.Equal(0f, text.transform.localScale.x, 1);
		TestScene.Run(0.4f);
		Assert.True(text);
		TestScene.Run(0.2f);
		Assert.False(text);
	}

	[Fact]
	public void StrongHitLeavesAContactSparkForASecond()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, player.transform.position + new Vector3(0, 0, 2f));
		TestScene.Run(0.3f);

		// a bump at 15 takes 5 * 15 = 75 of force, a damaging hit
		player.rigidbody.velocity = new Vector3(0, 0, 15);
		// The spark appears within 0.5 s, is still there 0.9 s later, and is gone 0.2 s after
		// that.
		Assert.True(TestScene.RunUntil(() => GameObject.Find("Contact(Clone)"), 0.5f));
		GameObject spark = GameObject.Find("Contact(Clone)");
		Assert.True(ClearIsland.Heard("SE_DAMAGE"));
		TestScene.Run(0.9f);
		Assert.True(spark);
		TestScene.Run(0.2f);

		Assert.False(spark);
	}

	[Theory]
	[InlineData(ParticleType.Decompression)]
	[InlineData(ParticleType.WaterSprayCharacter)]
	[InlineData(ParticleType.Coin)]
	[InlineData(ParticleType.Wing)]
	public void TimedParticleGoesAfterItsTime(ParticleType type)
	{
		ClearIsland.Start();

		GameObject effect = Gm.generator.InstantiateParticle(type, new Vector3(1, 1, 1));
		// Each of these lasts about 1 s: still there at 0.95 s and gone by 1.05 s.
		TestScene.Run(0.95f);
		Assert.True(effect);
		TestScene.Run(0.1f);

		Assert.False(effect);
	}

	[Fact]
	public void TimedParticleWithNoTimeGoesAtTheFirstStep()
	{
		ClearIsland.Start();
		GameObject effect = Gm.generator.InstantiateParticle(ParticleType.Coin, new Vector3(1, 1, 1));
		// With _timerMax at 0, the timer has run out at the first step.
		effect.GetComponent<ParticleTimer>()._timerMax = 0f;

		Engine.Step();

		Assert.False(effect);
	}

	[Fact]
	public void WeatherParticleStays()
	{
		ClearIsland.Start();
		// The snow made with the stage is still there after 5 s.
		GameObject snow = GameObject.Find("Snow(Clone)");

		TestScene.Run(5f);

		Assert.True(snow);
	}
}
