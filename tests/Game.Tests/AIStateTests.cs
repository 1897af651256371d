/*
 * Runs battles, or the small island from ClearIsland, and checks which AIState computer characters
 * reach and what they do there: chasing and bumping a seen player, walking the node graph,
 * following a target out of view, leaving the danger zone, fetching item boxes and using skills.
 * Each test places characters at fixed positions, advances simulated time with TestScene.Run or
 * RunUntil, then reads the AI's state, target or smash type. The helpers find nodes by world
 * position, so node checks compare positions the AI reports against the graph rather than keeping
 * references.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>Computer characters, with their AI and search view added as the stage's spawners
/// add them, on the island with the host's contacts.</summary>
public class AIStateTests
{
	/// <summary>
	/// Reads the state through the character's _AI field, so it needs a character that has an AI,
	/// such as one from SpawnAI.
	/// </summary>
	static AIState StateOf(Character c) { return c._AI.GetState(); }

	/// <summary>
	/// Compares each Node's position with Vector3 == and returns null when none matches, so a
	/// reported position off every node makes the later NotNull or Links checks fail.
	/// </summary>
	static Node NodeAt(Vector3 position)
	{
		foreach (Object o in Object.FindObjectsOfType(typeof(Node)))
			if (((Node)o).transform.position == position) return (Node)o;
		return null;
	}

	/// <summary>
	/// Reads links one way only, from the first node's list, indices 0 to GetGraphNum() - 1.
	/// </summary>
	static bool Links(Node from, Node to)
	{
		for (int i = 0; i < from.GetGraphNum(); i++)
			if (from.GetNode(i) == to) return true;
		return false;
	}

	[Fact]
	public void EnemyChasesAndBumpsThePlayerItSees()
	{
		// A fixed seed makes the stage's random choices repeat from run to run.
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		TestScene.Run(0.5f);
		Character player = Gm.ctrl.GetPlayerCharacter();
		// The loop keeps the last non-boss enemy with an AI; if there is none, enemy stays null
		// and the move below throws.
		Character enemy = null;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			Character c = go.GetComponent<Character>();
			if (c._AI && c.IsEnemy(player) && !c.IsBoss()) enemy = c;
		}
		// At 1.7 units the player is well inside the AI's 6.5 view, so the chase starts at once.
		enemy.transform.position = player.transform.position + new Vector3(1.7f, 0, 0);
		// Clearing the record means only sounds from this chase can satisfy the wait.
		Engine.record.Clear();

		// Either sound counts, since the strength of the hit decides between a bump and damage.
		bool bumped = TestScene.RunUntil(() => ClearIsland.Heard("SE_BUMP") || ClearIsland.Heard("SE_DAMAGE"), 8f);

		Assert.Equal(AIState.AttackCharacter, StateOf(enemy));
		Assert.Same(player.gameObject, enemy._AI._stateMachine.GetNowTarget());
		Assert.True(bumped);
	}

	[Fact]
	public void WanderingAIWalksTheNodeGraph()
	{
		ClearIsland.Start();
		// Far from the player at (0, 1, -8) and with no rival placed, the AI has nothing to chase
		// and wanders.
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 9));
		TestScene.Run(0.2f);
		// Both nodes come from positions the AI reports; now must be a real node and next one of
		// its links.
		Node now = NodeAt(ai._AI.GetNowNodePosition()), next = NodeAt(ai._AI.GetNextNodePosition());
		Assert.NotNull(now);
		Assert.True(Links(now, next));
		List<Node> visited = new List<Node>();

		// The callback runs every step; a change in the next node means the AI reached the old
		// one.
		TestScene.RunUntil(() => {
			Node nextNow = NodeAt(ai._AI.GetNextNodePosition());
			if (nextNow != next) {
				// reached next: it becomes the node left, and the new goal is one of its links back not
				Assert.Same(next, NodeAt(ai._AI.GetNowNodePosition()));
				Assert.True(Links(next, nextNow));
				Assert.NotSame(now, nextNow);
				visited.Add(next);
				now = next;
				next = nextNow;
			}
			// Two reached nodes show one hop followed by another that did not turn back.
			return visited.Count == 2;
		}, 30f);

		// RunUntil's result is not asserted, so this is what fails if fewer than two hops happen
		// in 30 seconds.
		Assert.Equal(2, visited.Count);
		Assert.Equal(AIState.Wandering, StateOf(ai));
	}

	[Fact]
	public void AIChasesATargetOutOfViewUntilItFallsInTheSea()
	{
		ClearIsland.Start();
		// The AI at z = 3 and the rival at z = 7 are 4 units apart, inside the view.
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 3));
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(0, 1, 7));
		// The wait also needs a non-null target, since a GameObject converts to false when
		// missing.
		Assert.True(TestScene.RunUntil(() => StateOf(ai) == AIState.AttackCharacter && ai._AI._stateMachine.GetNowTarget(), 1.5f));
		Assert.Same(rival.gameObject, ai._AI._stateMachine.GetNowTarget());

		// out of the 6.5 view but still the target
		rival.transform.position = new Vector3(0, 1, 13);
		// The rival is now 10 units from the AI, yet half a second later it must still be the
		// target.
		TestScene.Run(0.5f);
		Assert.Equal(AIState.AttackCharacter, StateOf(ai));
		Assert.Same(rival.gameObject, ai._AI._stateMachine.GetNowTarget());

		// Once the rival is no longer alive, the AI must drop it and go back to wandering.
		Assert.True(TestScene.RunUntil(() => !rival.IsAlive(), 3f));
		Assert.True(TestScene.RunUntil(() => StateOf(ai) == AIState.Wandering, 2.5f));
	}

	[Fact]
	public void AIFleesTheDangerZoneAndGoesBackToWandering()
	{
		ClearIsland.Start();
		// At x = 10.6 the AI starts in the danger zone.
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Penguin, GroupType.Red, new Vector3(10.6f, 1, 0));

		Assert.True(TestScene.RunUntil(() => StateOf(ai) == AIState.EscapeDengerArea, 1f));
		Assert.True(ai.IsOnDengerZone());
		Assert.True(TestScene.RunUntil(() => StateOf(ai) == AIState.Wandering, 5f));

		Assert.False(ai.IsOnDengerZone());
		// Only the x-z distance from the centre is measured, so the height of 1 does not count.
		Assert.True(new Vector2(ai.transform.position.x, ai.transform.position.z).magnitude < 10f);
		// Still Alive shows the AI walked out rather than falling into the sea.
		Assert.Equal(CharacterState.Alive, ai.GetState());
	}

	[Fact]
	public void AIFleeingTheDangerZoneUsesItsWingAtOnce()
	{
		ClearIsland.Start();
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 0));
		GameObject box = Gm.generator.InstantiateItemBox(ItemBoxType.Wing, new Vector3(0, 0.5f, 0));
		box.GetComponent<ItemBox>().SetItemBoxType(ItemBoxType.Wing);
		// A second is enough for the AI standing on the box to pick up the wing without using it.
		TestScene.Run(1f);
		Assert.Equal(SmashType.Wing, ai.GetEquipSmashType());
		Assert.False(ai.IsUsingSmash());

		// The other side of the island at the same distance puts it back in the zone.
		ai.transform.position = new Vector3(-10.6f, 1, 0);
		bool flew = TestScene.RunUntil(() => ai.GetUsingSmashType() == SmashType.Wing, 1.5f);

		Assert.True(flew);
		Assert.Equal(AIState.EscapeDengerArea, StateOf(ai));
		// Using the wing leaves nothing equipped.
		Assert.False(ai.IsEquipSmash());
	}

	[Theory]
	[InlineData(1, true)]
	[InlineData(11, false)]
	public void WanderingAIFetchesASmashItemBoxItSees(int id, bool fetches)
	{
		// 11 is the jellyfish, which takes no items
		ClearIsland.Start();
		CharacterSns ai = ClearIsland.SpawnAI((CharacterId)id, GroupType.Red, new Vector3(0, 1, 0));
		// The box is about 4.24 units away (3 and 3 on x and z), inside the view.
		GameObject box = Gm.generator.InstantiateItemBox(ItemBoxType.Bat, new Vector3(3, 0.5f, -3));
		box.GetComponent<ItemBox>().SetItemBoxType(ItemBoxType.Bat);

		TestScene.Run(12f);

		Assert.Equal(fetches, ai.GetEquipSmashType() == SmashType.Bat);
		// !box is true once the box is destroyed, so a fetch must also remove it.
		Assert.Equal(fetches, !box);
	}

	[Theory]
	[InlineData(AIPerformance.Level5, 3f, true)]
	[InlineData(AIPerformance.Level1, 8f, false)]
	public void AIUsesItsSkillOnACloseRivalOnceItsSmashTimeIsUp(AIPerformance level, float seconds, bool used)
	{
		ClearIsland.Start();
		// far enough from the player at (0, 1, -8) to see only the rival
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Pirate, GroupType.Red, new Vector3(0, 1, 3));
		// Level5 in 3 seconds must use the Talon skill; Level1 must not, even in 8.
		ai._AI.SetPerformance(level);
		// The rival is 2.2 units away, close enough to count as close.
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(0, 1, 5.2f));
		// Kinematic keeps the rival in place however the AI hits it.
		rival.rigidbody.isKinematic = true;
		bool skill = false;

		// The callback never returns true, so the run lasts the whole time while |= remembers any
		// step the Talon was in use.
		TestScene.RunUntil(() => { skill |= ai.GetUsingSmashType() == SmashType.Talon; return false; }, seconds);

		Assert.Equal(AIState.AttackCharacter, StateOf(ai));
		Assert.Equal(used, skill);
	}

	[Fact]
	public void AIThrowsItsFishSkillTowardAnAllyInReach()
	{
		ClearIsland.Start();
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Eskimo, GroupType.Red, new Vector3(0, 1, 3));
		ai._AI.SetPerformance(AIPerformance.Level5);
		// The rival is 2.5 units to one side and the ally 3 units to the other, both kinematic so
		// they stay put.
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(-2.5f, 1, 3));
		rival.rigidbody.isKinematic = true;
		// at 3 the ally is too near for the throw; the AI comes into reach chasing the rival
		CharacterSns ally = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, new Vector3(3, 1, 3));
		ally.rigidbody.isKinematic = true;

		// A SmashBlock appearing marks the throw.
		bool thrown = TestScene.RunUntil(() => Object.FindObjectOfType(typeof(SmashBlock)), 5f);

		Assert.True(thrown);
		Vector3 v = ((SmashBlock)Object.FindObjectOfType(typeof(SmashBlock))).rigidbody.velocity;
		Vector3 toAlly = ally.transform.position - ai.transform.position;
		// The vertical part of the velocity is dropped, and the throw must point within 5 degrees
		// of the ally on the ground plane.
		Assert.True(Vector3.Angle(new Vector3(v.x, 0, v.z), new Vector3(toAlly.x, 0, toAlly.z)) < 5f, "thrown at " + v);
	}

	[Fact]
	public void AIHoldsStillOutsideTheBattleItself()
	{
		ClearIsland.Start();
		CharacterSns ai = ClearIsland.SpawnAI(CharacterId.Penguin, GroupType.Red, new Vector3(0, 1, 0));
		ClearIsland.Spawn(CharacterId.Penguin, GroupType.Blue, new Vector3(0, 1, 3));
		// With the mode at Menu, the AI must neither chase the rival 3 units away nor move at all
		// in 3 seconds.
		Gm.ctrl.SetGameModeState((int)BattleState.Menu);

		TestScene.Run(3f);
		Assert.Equal(AIState.Wandering, StateOf(ai));
		// An exact position check shows it did not drift.
		Assert.Equal(new Vector3(0, 1, 0), ai.transform.position);

		// Back in BattleNow it must see the rival and attack within 1.5 seconds.
		Gm.ctrl.SetGameModeState((int)BattleState.BattleNow);
		Assert.True(TestScene.RunUntil(() => StateOf(ai) == AIState.AttackCharacter, 1.5f));
	}
}
