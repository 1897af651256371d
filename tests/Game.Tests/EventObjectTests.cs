/*
 * Builds a battle with BattleRig.Start(9), finds the placed event objects by type and checks the
 * models they create as children. Character models take their textures and animations from the
 * character table, and treasure boxes hold the model of their item. Model finds a direct child by
 * its clone name, and BodyTexture reads the main texture of a named descendant. Steps after a
 * removal call Engine.Step, because Unity destroys objects at the end of a frame.
 */
using UnityEngine;
using Xunit;

/// <summary>Character models and treasure boxes on the event objects the stage places
/// (EventObject, CharacterModel, TreasureBox).</summary>
public class EventObjectTests
{
	static EventObject Placed(EventObjectType type)
	{
		// Returns the first event object of the type in the controller's list, or null if there is
		// none.
		foreach (EventObject e in Gm.ctrl._listEventObject)
			if (e.GetEventObjectType() == type) return e;
		return null;
	}

	static Transform Model(Component parent, string name)
	{
		// Enumerating a Transform visits only its direct children, so deeper objects are not
		// found.
		foreach (Transform t in parent.transform) if (t.name == name) return t;
		return null;
	}

	static Texture BodyTexture(Transform model, string body)
	{
		return model.Find(body).GetComponent<Renderer>().material.mainTexture;
	}

	[Fact]
	public void StageEventObjectsCarryACharacterAndATreasureBoxThatOpens()
	{
		BattleRig.Start(9);
		// Stage 9 places four event objects, and the Player stand sits at (0,0.5,-3).
		Assert.Equal(4, Gm.ctrl._listEventObject.Count);
		EventObject stand = Placed(EventObjectType.Player);
		EventObject chest = Placed(EventObjectType.Treasure_1);
		Assert.Equal(new Vector3(0, 0.5f, -3), stand.GetDefaultPosition());

		stand.CreateCharacter((int)CharacterId.Penguin);
		Transform penguin = Model(stand, "3d_c001(Clone)");
		Assert.NotNull(penguin);
		// The character model sits on its stand's position and starts the idle1 clip at once.
		Assert.Equal(stand.transform.position, penguin.position);
		Assert.Equal("character_001", BodyTexture(penguin, "Armature/body").name);
		Assert.Equal("idle1", penguin.GetComponent<Animation>().playingClip);
		Assert.True(penguin.GetComponent<Animation>().isPlaying);

		chest.CreateTreasure(InventoryItemType.SmashSuperWing);
		Transform box = Model(chest, "3d_treasure(Clone)");
		Assert.NotNull(box.GetComponent<TreasureBox>());
		Transform wing = Model(box, "3d_wing_s(Clone)");
		// The box holds the item's super model, whose renderer carries the item's own material and
		// which starts on treasure_close while the box plays close.
		Assert.Equal("3d_wing_s", wing.Find("Armature_001/kihon").GetComponent<Renderer>().material.name);
		Assert.Equal("treasure_close", wing.GetComponent<Animation>().playingClip);
		Assert.Equal("close", box.GetComponent<Animation>().playingClip);

		chest.OpenTreasure();
		// Opening switches the box to open and the inner model to treasure_open together.
		Assert.Equal("open", box.GetComponent<Animation>().playingClip);
		Assert.Equal("treasure_open", wing.GetComponent<Animation>().playingClip);
		TestScene.AssertNoException();
	}

	[Fact]
	public void CharacterTypeAndTextureComeFromTheCharacterTable()
	{
		BattleRig.Start(9);
		EventObject stand = Placed(EventObjectType.Player);

		// DaemonBear (71) is a WhiteBear model with its own texture
		stand.CreateCharacter((int)CharacterId.DaemonBear);
		Transform bear = Model(stand, "3d_c010(Clone)");
		Assert.Equal("character_071", BodyTexture(bear, "Cylinder_001").name);

		// a change replaces the model
		stand.ChangeCharacter((int)CharacterId.Seal);
		// One step lets the deferred destroy run before the old model is checked.
		Engine.Step();
		Assert.False(bear);
		Transform seal = Model(stand, "3d_c002(Clone)");
		Assert.Equal("character_002", BodyTexture(seal, "Circle").name);
		Assert.Equal("idle1", seal.GetComponent<Animation>().playingClip);

		stand.PlayCharacterAnimation(AnimationNo.Win);
		Assert.Equal("win", seal.GetComponent<Animation>().playingClip);

		stand.RemoveCharacter();
		Engine.Step();
		Assert.False(seal);
		// Removing leaves the stand with no children at all.
		Assert.Equal(0, stand.transform.childCount);
	}

	[Fact]
	public void NoModelForAnUnknownCharacterNorAChangeBeforeACreate()
	{
		BattleRig.Start(9);
		EventObject stand = Placed(EventObjectType.Player);
		EventObject other = Placed(EventObjectType.Treasure_2);

		stand.CreateCharacter(99);
		// Character 99 makes no model.
		Assert.Equal(0, stand.transform.childCount);

		other.ChangeCharacter((int)CharacterId.Penguin);
		other.PlayCharacterAnimation(AnimationNo.Win);
		other.RemoveCharacter();
		// Treasure_2 never had a character, so change, animation and remove must do nothing and
		// must not add a CharacterModel component.
		Assert.Equal(0, other.transform.childCount);
		Assert.Null(other.GetComponent<CharacterModel>());
	}

	[Fact]
	public void BoxModelAndMaterialFollowTheItem()
	{
		BattleRig.Start(9);
		EventObject mine = Placed(EventObjectType.Treasure_1);
		EventObject ice = Placed(EventObjectType.Treasure_2);
		EventObject empty = Placed(EventObjectType.Treasure_3);

		mine.CreateTreasure(InventoryItemType.SmashSuperMine);
		Transform mineBox = Model(mine, "3d_treasure(Clone)");
		Assert.Equal("3d_mine_s", Model(mineBox, "3d_mine(Clone)").Find("Armature/Bone").GetComponent<Renderer>().material.name);

		// SuperIce has no material of its own: the model keeps its one
		ice.CreateTreasure(InventoryItemType.SmashSuperIce);
		Transform iceModel = Model(Model(ice, "3d_treasure(Clone)"), "3d_ice_s(Clone)");
		Assert.Equal("Bone", iceModel.Find("Armature/Bone").GetComponent<Renderer>().material.name);

		// an item with no model gives an empty box, which still opens
		empty.CreateTreasure(InventoryItemType.CharacterPenguin);
		Transform emptyBox = Model(empty, "3d_treasure(Clone)");
		Assert.Equal(0, emptyBox.childCount);
		empty.OpenTreasure();
		Assert.Equal("open", emptyBox.GetComponent<Animation>().playingClip);
		TestScene.AssertNoException();
	}

	[Fact]
	public void RemoveHideShowAndResetPosition()
	{
		BattleRig.Start(9);
		EventObject chest = Placed(EventObjectType.Treasure_3);
		chest.CreateTreasure(InventoryItemType.RecoveryHeart);
		Transform box = Model(chest, "3d_treasure(Clone)");
		Transform heart = Model(box, "3d_heart(Clone)");

		chest.Hide();
		Assert.False(chest.gameObject.activeSelf);
		Assert.False(heart.gameObject.activeSelf);
		// Hide deactivates the event object itself, so the box under it is no longer returned by
		// GameObject.Find, which skips inactive objects.
		Assert.Null(GameObject.Find("3d_treasure(Clone)"));
		chest.Show();
		Assert.True(heart.gameObject.activeInHierarchy);
		Assert.NotNull(GameObject.Find("3d_treasure(Clone)"));

		chest.transform.position += new Vector3(1, 0, 1);
		// Moving the event object carries the box with it as its child.
		Assert.Equal(chest.GetDefaultPosition() + new Vector3(1, 0, 1), box.position);
		chest.ResetPosition();
		// ResetPosition returns Treasure_3 to its default position of (2,0.5,0).
		Assert.Equal(new Vector3(2, 0.5f, 0), chest.transform.position);

		chest.RemoveModel();
		Engine.Step();
		Assert.False(box);
		// Opening and removing again once the model is gone must not throw.
		chest.OpenTreasure();
		chest.RemoveModel();
		TestScene.AssertNoException();
	}
}
