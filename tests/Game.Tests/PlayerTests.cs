using System;
using UnityEngine;
using Xunit;

/// <summary>Setup shared by PlayerTests, BumpTests, SeaTests, TreasureTests, BattleEndTests, EventObjectTests
/// and AITests.</summary>
static class BattleRig
{
	/// <summary>The battle as the example starts it (a new run seeds the random numbers alike), run on until
	/// every character has started, then the given seed for what follows.</summary>
	public static void Start(int seed)
	{
		TestScene.StartBattle();
		// the spawners make the enemies and the boss in their Start; theirs runs a frame later
		Engine.Step();
		UnityEngine.Random.seed = seed;
	}

	/// <summary>A character made as the spawners make one (no AI), after its first frame.</summary>
	public static CharacterSns Rival(int id, GroupType group, Vector3 position)
	{
		GameObject obj = Gm.generator.InstantiateCharacterObj(position);
		obj.transform.parent = Gm.ctrl._stageTransform;
		CharacterSns c = Gm.sns.CreateCharacter(id, obj, group, 1);
		Engine.Step();
		return c;
	}

	/// <summary>Sends the receiver a contact with other, which moves at relativeVelocity against it.</summary>
	public static void Hit(Component receiver, Component other, Vector3 relativeVelocity)
	{
		Vector3 point = (receiver.transform.position + other.transform.position) * 0.5f;
		receiver.gameObject.SendMessage("OnCollisionEnter", new Collision(other.GetComponent<Collider>(), relativeVelocity,
			new[] { new ContactPoint(point, (other.transform.position - receiver.transform.position).normalized) }));
	}

	/// <summary>Puts a character in the air beyond the island's edge, still.</summary>
	public static void OffTheIsland(Component c)
	{
		c.transform.position = new Vector3(c.transform.position.x >= 0 ? 16f : -16f, 1f, 0f);
		c.GetComponent<Rigidbody>().velocity = Vector3.zero;
	}

	public static int Count(string prefix)
	{
		return Engine.record.FindAll(l => l.StartsWith(prefix)).Count;
	}
}

/// <summary>The player's flick moves the character (PlayerController, Character.SetMoveForce) and
/// shows the flick trail (MouseTracker).</summary>
public class PlayerTests
{
	static Character StartPlayer()
	{
		BattleRig.Start(3);
		return Gm.ctrl.GetPlayerCharacter();
	}

	static TrailRenderer Trail()
	{
		return GameObject.Find("MouseTracker").GetComponent<TrailRenderer>();
	}

	/// <summary>Presses at one screen point, releases at another on the next frame.</summary>
	static void Swipe(Vector2 from, Vector2 to)
	{
		Input.SetMouse(from, true);
		Engine.Step();
		Input.SetMouse(to, false);
		Engine.Step();
	}

	static Vector2 Viewport(float x, float y)
	{
		return new Vector2(x * Screen.width, y * Screen.height);
	}

	[Fact]
	public void FlickMovesThePlayerAndShowsTheTrailForAQuarterSecond()
	{
		Character player = StartPlayer();
		Vector3 start = player.transform.position;
		Assert.False(Trail().enabled);

		// press now, release two frames on, as the example's autoplay does
		Host.Flick(start, start + Vector3.forward * 5f);
		Engine.Step();
		Host.Autoplay(); Engine.Step();
		Host.Autoplay(); Engine.Step();
		Assert.True(Trail().enabled);

		Engine.Step();
		Vector3 v = player.rigidbody.velocity;
		Assert.True(v.z > 1f, "velocity " + v);
		Assert.True(Mathf.Abs(v.x) < 0.01f, "velocity " + v);

		TestScene.Run(0.2f);
		Assert.True(Trail().enabled);
		TestScene.Run(0.1f);
		Assert.False(Trail().enabled);
		Assert.True(player.transform.position.z > start.z + 0.2f);
	}

	[Fact]
	public void FlickStrengthIsClampedAndFollowsTheScreenDirection()
	{
		Character player = StartPlayer();
		float full = player.GetSpeed() * player.transform.localScale.x;

		// a short flick pushes at the 0.3 minimum
		Swipe(Viewport(0.5f, 0.2f), Viewport(0.5f, 0.3f));
		Assert.Equal(0.3f * full, player.GetForce().z, 3);
		Assert.Equal(0f, player.GetForce().x, 3);
		Engine.Step();

		// a middle one by its viewport length, screen right being world +x
		Swipe(Viewport(0.2f, 0.5f), Viewport(0.7f, 0.5f));
		Assert.Equal(0.5f * full, player.GetForce().x, 3);
		Assert.Equal(0f, player.GetForce().z, 3);
		Engine.Step();

		// a long one at the 0.8 maximum, screen down being world -z
		Swipe(Viewport(0.5f, 0.95f), Viewport(0.5f, 0.05f));
		Assert.Equal(-0.8f * full, player.GetForce().z, 3);
	}

	[Fact]
	public void TapIsNotAFlick()
	{
		Character player = StartPlayer();
		Swipe(Viewport(0.5f, 0.5f), Viewport(0.53f, 0.52f));
		Assert.Equal(Vector3.zero, player.GetForce());
		Assert.False(Trail().enabled);
		Engine.Step();
		Assert.Equal(Vector3.zero, player.rigidbody.velocity);
	}

	[Fact]
	public void PressHeldForPointThreeSecondsFiresTowardThePointer()
	{
		Character player = StartPlayer();
		Input.SetMouse(Viewport(0.5f, 0.5f), true);
		Engine.Step();
		Input.SetMouse(Viewport(0.1f, 0.5f), true);
		TestScene.Run(0.2f);
		Assert.False(Trail().enabled);
		Assert.Equal(Vector3.zero, player.rigidbody.velocity);

		TestScene.Run(0.2f);
		Assert.True(Trail().enabled);
		Assert.True(player.rigidbody.velocity.x < -1f, "velocity " + player.rigidbody.velocity);

		// the release that follows fires nothing more
		Vector3 before = player.rigidbody.velocity;
		Input.SetMouse(Viewport(0.1f, 0.5f), false);
		Engine.Step();
		Assert.Equal(Vector3.zero, player.GetForce());
		Assert.True(player.rigidbody.velocity.magnitude <= before.magnitude);
	}

	[Fact]
	public void NoFlickWhileStunnedOrWhenTheMenuInterruptsAPress()
	{
		Character player = StartPlayer();

		// stunned: the press is not taken
		player.SetStiff(SmashType.Attack, 0.5f);
		Swipe(Viewport(0.5f, 0.2f), Viewport(0.5f, 0.8f));
		Assert.Equal(Vector3.zero, player.GetForce());
		Assert.False(Trail().enabled);
		TestScene.Run(0.6f);
		Assert.False(player.IsStiff());

		// the menu opened mid-press drops it, so the release back in battle fires nothing
		Input.SetMouse(Viewport(0.5f, 0.2f), true);
		Engine.Step();
		Gm.ctrl.SetGameModeState((int)BattleState.Menu);
		Engine.Step();
		Gm.ctrl.SetGameModeState((int)BattleState.BattleNow);
		Input.SetMouse(Viewport(0.5f, 0.8f), false);
		Engine.Step();
		Assert.Equal(Vector3.zero, player.GetForce());
		Assert.False(Trail().enabled);
	}

	[Fact]
	public void TrailRunsFromTheFlicksStartTowardItsEnd()
	{
		StartPlayer();
		Transform tracker = GameObject.Find("MouseTracker").transform;
		Vector2 from = Viewport(0.2f, 0.5f), to = Viewport(0.8f, 0.5f);
		Vector3 start = Camera.main.ScreenToWorldPoint(new Vector3(from.x, from.y, 5f));
		Vector3 end = Camera.main.ScreenToWorldPoint(new Vector3(to.x, to.y, 5f));

		Swipe(from, to);
		Assert.Equal(start, tracker.position);
		TestScene.Run(0.2f);
		float left = Vector3.Distance(tracker.position, end);
		Assert.True(left < Vector3.Distance(start, end) * 0.5f, "still " + left + " from the end");
		Assert.True(left > 0f);
	}

	[Fact]
	public void FlickWorksAfterVictoryButNotOnceTheResultIsUp()
	{
		Character player = StartPlayer();
		Gm.ctrl.SetGameModeState((int)BattleState.Victory);
		Swipe(Viewport(0.5f, 0.2f), Viewport(0.5f, 0.8f));
		Assert.True(player.GetForce().z > 0f);
		Engine.Step();

		Gm.ctrl.SetGameMode(GameMode.Result);
		Gm.ctrl.SetGameModeState((int)ResultState.TimeOver);
		Swipe(Viewport(0.5f, 0.2f), Viewport(0.5f, 0.8f));
		Assert.Equal(Vector3.zero, player.GetForce());
	}
}
