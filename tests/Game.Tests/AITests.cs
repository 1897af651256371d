/*
 * Tests the AI component directly on a BattleRig stage: the wandering path, advanced by sending
 * OnTriggerEnter by hand instead of walking, and the dash directions of an attacking AI. Zako
 * picks the AI under test, and NodeAt and IsNeighbour read the node graph by position, so path
 * checks compare the positions the AI reports.
 */
using UnityEngine;
using Xunit;

/// <summary>A wandering AI does not go back to the node it just left while another
/// neighbour exists (AI.UpdateNode); the random dash goes in the drawn direction from the character's own
/// position (StateAttackCharacter.Move).</summary>
public class AITests
{
	/// <summary>
	/// Returns the first non-boss character with an AI in FindGameObjectsWithTag order, or null if
	/// there is none.
	/// </summary>
	static AI Zako()
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			Character c = go.GetComponent<Character>();
			if (c._AI && !c.IsBoss()) return c._AI;
		}
		return null;
	}

	/// <summary>
	/// Matches a Node-tagged object by exact position and returns null when none matches.
	/// </summary>
	static Node NodeAt(Vector3 position)
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Node"))
			if (go.transform.position == position) return go.GetComponent<Node>();
		return null;
	}

	static bool IsNeighbour(Node node, Node other)
	{
		for (int i = 0; i < node.GetGraphNum(); i++) if (node.GetNode(i) == other) return true;
		return false;
	}

	[Fact]
	public void WanderingAINeverTurnsBackToTheNodeItJustLeft()
	{
		BattleRig.Start(11);
		AI ai = Zako();
		// Forcing Wandering gives the AI a current and a next node to start from.
		ai.ChangeState(AIState.Wandering);
		Vector3 left = ai.GetNowNodePosition();
		Vector3 next = ai.GetNextNodePosition();
		Assert.True(IsNeighbour(NodeAt(left), NodeAt(next)));

		for (int hop = 0; hop < 100; hop++) {
			Node reached = NodeAt(next);
			// Calling OnTriggerEnter with the next node's collider, as a touch would, moves the
			// path on without walking.
			ai.gameObject.SendMessage("OnTriggerEnter", reached.GetComponent<Collider>());
			Assert.Equal(next, ai.GetNowNodePosition());
			Vector3 after = ai.GetNextNodePosition();
			// Over 100 hops, the new goal is never the node just left and is always a link of the
			// node reached.
			Assert.NotEqual(left, after);
			Assert.True(IsNeighbour(reached, NodeAt(after)));
			left = next;
			next = after;
		}
	}

	[Fact]
	public void PassingANodeOtherThanTheNextOneKeepsThePath()
	{
		BattleRig.Start(11);
		AI ai = Zako();
		ai.ChangeState(AIState.Wandering);
		Vector3 now = ai.GetNowNodePosition(), next = ai.GetNextNodePosition();
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Node"))
			if (go.transform.position != next) ai.gameObject.SendMessage("OnTriggerEnter", go.GetComponent<Collider>());
		Assert.Equal(now, ai.GetNowNodePosition());
		Assert.Equal(next, ai.GetNextNodePosition());
	}

	[Fact]
	public void AttackingAIDashesInADrawnDirectionFromItsOwnPosition()
	{
		BattleRig.Start(11);
		Character player = Gm.ctrl.GetPlayerCharacter();
		AI ai = Zako();
		Character c = ai.GetComponent<Character>();
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			AI other = go.GetComponent<AI>();
			// Stopping every other AI keeps them from pushing the tested character or the player.
			if (other && other != ai) { other.SetDefaultState(AIState.Stop); other.ResetState(); }
		}
		ai.SetPerformance(AIPerformance.Level5);
		ai.ChangeState(AIState.AttackCharacter);

		// the rival held 2 units behind the player, away from the world's origin
		Vector3 at = new Vector3(5, 1, -3);
		// ticks counts steps with a force, and drawn counts those not aimed at the player.
		int ticks = 0, drawn = 0;
		// 30 × 40 gives 1200 steps.
		for (int i = 0; i < 30 * 40; i++) {
			// Holding both in place each step fixes the geometry, so a dash measured from the
			// origin instead of the AI would not line up.
			Hold(c, at);
			Hold(player, at + new Vector3(0, 0, 2));
			Engine.Step();
			Vector3 f = c.GetForce();
			// Steps with almost no force, squared size under 1e-6, are skipped.
			if (f.sqrMagnitude < 1e-6f) continue;
			ticks++;
			Vector3 d = f.normalized;
			Vector3 toward = player.transform.position - c.transform.position;
			toward.y = 0;
			// A dot product above 0.9999 is within about 0.8 degrees of the player's direction.
			if (Vector3.Dot(d, toward.normalized) > 0.9999f) continue;	// toward the player
			// else one of the eight directions of the character's own frame
			Vector3 local = Quaternion.Inverse(c.transform.rotation) * d;
			// In the character's frame, a straight direction has x or z near 0 and a diagonal has
			// |x| equal to |z|, each within 1e-3.
			bool compass = Mathf.Abs(local.x) < 1e-3f || Mathf.Abs(local.z) < 1e-3f || Mathf.Abs(Mathf.Abs(local.x) - Mathf.Abs(local.z)) < 1e-3f;
			Assert.True(compass, "force " + f + " at " + c.transform.position + ", local direction " + local);
			drawn++;
		}
		// More than 50 force steps show the AI kept moving, and at least one must be a drawn dash.
		Assert.True(ticks > 50, "ticks " + ticks);
		Assert.True(drawn > 0);
	}

	/// <summary>
	/// Velocity and spin are zeroed along with the position, so no motion carries into the next
	/// step.
	/// </summary>
	static void Hold(Character c, Vector3 position)
	{
		c.transform.position = position;
		c.rigidbody.velocity = Vector3.zero;
		c.rigidbody.angularVelocity = Vector3.zero;
	}
}
