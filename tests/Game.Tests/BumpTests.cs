/*
 * Checks collisions on a BattleRig stage: BattleRig.Hit meets the player with a rival or obstacle
 * at the velocity given, and the tests read the target's velocity, stun, HP, the first recorded
 * sound and the body's texture. The numbers follow one rule, push = 5 × attack / defense ×
 * relative speed, and a push of about 70.71, the square root of 5000, or more is a strong hit that
 * stuns and damages. Below that the hit is only a bump, with its own sound and no damage. The HP
 * state scales speed and defense and switches the texture.
 */
using UnityEngine;
using Xunit;

/// <summary>Rivals and obstacles blow each other off; a strong hit stuns and damages, a weak one
/// only bumps; the HP state changes speed, defense and the body's texture (Character, CharacterSns,
/// CharacterModel).</summary>
public class BumpTests
{
	/// <summary>
	/// The tests find the jellyfish has defense 6 and HP 60, and the rock defense 20 and HP 150,
	/// against the player's attack 10.
	/// </summary>
	const int Jellyfish = 11, Rock = 14;

	static Character StartPlayer()
	{
		BattleRig.Start(3);
		return Gm.ctrl.GetPlayerCharacter();
	}

	[Fact]
	public void PlayerRammingARivalBlowsItOffStunnedAndHurt()
	{
		Character player = StartPlayer();
		// The rival starts 1.2 units ahead, so one step at 10 units a second brings the two
		// together.
		player.transform.position = new Vector3(0, 1, -5);
		CharacterSns rival = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(0, 1, -3.8f));
		Engine.record.Clear();

		player.rigidbody.velocity = new Vector3(0, 0, 10);
		Engine.Step();

		// More than 2 along z shows the rival was blown away from the player.
		Assert.True(rival.rigidbody.velocity.z > 2f, "rival velocity " + rival.rigidbody.velocity);
		Assert.True(rival.IsStiff());
		Assert.True(rival.GetHp() < rival.GetHpMax());
		Assert.True(TestScene.Recorded("sound: SE_DAMAGE"));
		// The hitter is neither stunned nor hurt.
		Assert.False(player.IsStiff());
		Assert.Equal(player.GetHpMax(), player.GetHp());
	}

	[Fact]
	public void HitIsStrongFromAForceOfSqrt5000ByAttackOverDefense()
	{
		Character player = StartPlayer();
		CharacterSns weak = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(-3, 1, 0));
		CharacterSns strong = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(3, 1, 0));
		CharacterSns rock = BattleRig.Rival(Rock, GroupType.Red, new Vector3(0, 1, 3));
		Engine.record.Clear();

		// attack 10 against defense 6: push = 5 * 10/6 * relative speed, strong from 70.71
		BattleRig.Hit(player, weak, new Vector3(0, 0, -8.4f));
		Assert.Equal(70f / weak.rigidbody.mass, weak.rigidbody.velocity.z, 3);
		Assert.False(weak.IsStiff());
		Assert.Equal(60f, weak.GetHp());
		Assert.Equal("sound: SE_BUMP at " + player.transform.position, Engine.record[0]);

		Engine.record.Clear();
		// At 8.6 the push is 71.67, a strong hit, and the damage 10 × 10 / 6 = 16.67 leaves 43.33.
		BattleRig.Hit(player, strong, new Vector3(0, 0, -8.6f));
		Assert.Equal(71.6667f / strong.rigidbody.mass, strong.rigidbody.velocity.z, 3);
		Assert.True(strong.IsStiff());
		Assert.Equal(60f - 10f * 10f / 6f, strong.GetHp(), 3);
		Assert.Equal("sound: SE_DAMAGE at " + player.transform.position, Engine.record[0]);
		// The contact effect appears halfway between the two bodies.
		Assert.Equal((player.transform.position + strong.transform.position) * 0.5f, GameObject.Find("Contact(Clone)").transform.position);

		// the same speed against defense 20 is only a bump
		Engine.record.Clear();
		// Defense 20 gives 5 × 10 / 20 × 8.6 = 21.5, far under 70.71.
		BattleRig.Hit(player, rock, new Vector3(0, 0, -8.6f));
		Assert.False(rock.IsStiff());
		Assert.Equal(rock.GetHpMax(), rock.GetHp());
		Assert.True(TestScene.Recorded("sound: SE_BUMP"));

		// the stun lasts half a second
		TestScene.Run(0.4f);
		// Still stunned at 0.4 seconds and free at 0.6, so the stun ends in between.
		Assert.True(strong.IsStiff());
		TestScene.Run(0.2f);
		Assert.False(strong.IsStiff());
	}

	[Fact]
	public void NoBlowOffFromAStunnedHitterNorOnTeammatesOrTheFallen()
	{
		Character player = StartPlayer();
		CharacterSns rival = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(-3, 1, 0));
		CharacterSns mate = BattleRig.Rival(Jellyfish, GroupType.Blue, new Vector3(3, 1, 0));
		CharacterSns falling = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(0, 1, 3));
		Engine.record.Clear();

		player.SetStiff(SmashType.Attack, 0.5f);
		BattleRig.Hit(player, rival, new Vector3(0, 0, -12));
		// The stun is lifted so only the first hit tests a stunned hitter.
		player.EndStiff();
		BattleRig.Hit(player, mate, new Vector3(0, 0, -12));
		// The last target is a teammate in FallSea, so it checks the fallen apart from the team.
		falling.SetState(CharacterState.FallSea);
		BattleRig.Hit(player, falling, new Vector3(0, 0, -12));

		foreach (Character c in new Character[] { rival, mate, falling }) {
			Assert.Equal(Vector3.zero, c.rigidbody.velocity);
			Assert.Equal(c.GetHpMax(), c.GetHp());
			Assert.False(c.IsStiff());
		}
		// An empty record shows not even a bump sound played.
		Assert.Empty(Engine.record);
	}

	[Fact]
	public void CharactersPushMovableObstaclesButNotFixedOnes()
	{
		Character player = StartPlayer();
		GameObject movable = Gm.generator.InstantiateObstacle(ObstacleType.IceBlockMoveA, new Vector3(3, 0.5f, 0));
		GameObject fixedBlock = Gm.generator.InstantiateObstacle(ObstacleType.IceBlock1x1, new Vector3(-3, 0.5f, 0));
		Engine.record.Clear();

		// push = 5 * relative speed, whatever the attack
		BattleRig.Hit(player, movable.transform, new Vector3(-4, 0, 0));
		// 5 × 4 = 20 divided by the block's mass, with attack playing no part.
		Assert.Equal(20f / movable.rigidbody.mass, movable.rigidbody.velocity.x, 3);
		Assert.Equal("sound: SE_BUMP at " + player.transform.position, Engine.record[0]);

		BattleRig.Hit(player, fixedBlock.transform, new Vector3(4, 0, 0));
		Assert.Equal(Vector3.zero, fixedBlock.rigidbody.velocity);
		// The fixed block does not move but still plays a bump, so two bump sounds are recorded.
		Assert.Equal(2, Engine.record.FindAll(l => l.StartsWith("sound: SE_BUMP")).Count);

		// a stunned character pushes nothing
		player.SetStiff(SmashType.Attack, 0.5f);
		// Resetting the velocity first means any push would show.
		movable.rigidbody.velocity = Vector3.zero;
		BattleRig.Hit(player, movable.transform, new Vector3(-4, 0, 0));
		Assert.Equal(Vector3.zero, movable.rigidbody.velocity);
	}

	[Fact]
	public void HpStateSetsSpeedDefenseAndTexture()
	{
		StartPlayer();
		CharacterSns c = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(3, 1, 0));
		float speed = c.GetSpeed(), defense = c.GetDefense();
		Assert.Equal("character_011", c.GetMaterial().mainTexture.name);

		// High above two thirds of 60, Middle above one third, Low at one third and under
		c.SetHp(41);
		// With a maximum of 60, 41 is High and 40 Middle.
		Assert.Equal(HpState.High, c.GetHpState());
		c.SetHp(40);
		Assert.Equal(HpState.Middle, c.GetHpState());
		// Middle scales speed and defense by 0.75.
		Assert.Equal(speed * 0.75f, c.GetSpeed(), 4);
		Assert.Equal(defense * 0.75f, c.GetDefense(), 4);
		Assert.Equal("character_011", c.GetMaterial().mainTexture.name);
		c.SetHp(21);
		Assert.Equal(HpState.Middle, c.GetHpState());
		c.SetHp(20);
		// 21 is still Middle and 20 is Low.
		Assert.Equal(HpState.Low, c.GetHpState());
		Assert.Equal(speed * 0.5f, c.GetSpeed(), 4);
		// At Low, speed and defense are halved, the top speed is 1.3 times the halved speed, and
		// the damage texture is set.
		Assert.Equal(speed * 0.5f * 1.3f, c.GetMaxSpeed(), 4);
		Assert.Equal(defense * 0.5f, c.GetDefense(), 4);
		Assert.Equal("character_011_damage", c.GetMaterial().mainTexture.name);

		// Full recovery brings back High, the first speed and the plain texture.
		c.FullRecoveryHp();
		Assert.Equal(HpState.High, c.GetHpState());
		Assert.Equal(speed, c.GetSpeed(), 4);
		Assert.Equal("character_011", c.GetMaterial().mainTexture.name);
	}

	[Fact]
	public void LowHpHalvesDefenseSoABumpBecomesAStrongHit()
	{
		Character player = StartPlayer();
		CharacterSns high = BattleRig.Rival(Rock, GroupType.Red, new Vector3(-3, 1, 0));
		CharacterSns low = BattleRig.Rival(Rock, GroupType.Red, new Vector3(3, 1, 0));
		// 50 is one third of 150, so the rock is at Low with defense 10.
		low.SetHp(50);

		// attack 10 against defense 20, or 10 at Low: push 50 or 100
		BattleRig.Hit(player, high, new Vector3(0, 0, -20));
		BattleRig.Hit(player, low, new Vector3(0, 0, -20));
		Assert.False(high.IsStiff());
		Assert.Equal(150f, high.GetHp());
		Assert.True(low.IsStiff());
		Assert.Equal(40f, low.GetHp(), 3);
	}

	[Fact]
	public void DamageTextureGoesOnlyOnTheHurtCharacter()
	{
		StartPlayer();
		CharacterSns hurt = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(-3, 1, 0));
		CharacterSns well = BattleRig.Rival(Jellyfish, GroupType.Red, new Vector3(3, 1, 0));
		hurt.SetHp(10);
		// HP 10 is Low for the hurt one, while the other of the same kind keeps the plain texture,
		// so the change does not spread.
		Assert.Equal("character_011_damage", hurt.GetMaterial().mainTexture.name);
		Assert.Equal("character_011", well.GetMaterial().mainTexture.name);
	}
}
