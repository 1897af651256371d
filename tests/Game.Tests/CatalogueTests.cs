/*
 * Checks the static look-up extensions on the game's enums: prices and stack limits of inventory
 * items, texts and image URLs, list order, image and animation names, which child of a model takes
 * the material, smash strength tables, item box mappings, coin worths and island name images.
 * Tests that read smash numbers, textures or models start a battle first, and the rest call the
 * extensions directly. Many tests sweep every enum member through All, so any member that has no
 * table entry fails.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>The look-up tables: inventory items (names, prices, limits, lists), images and
/// animations by name, model bodies, smash tables and item boxes.</summary>
public class CatalogueTests
{
	/// <summary>
	/// Enum.GetValues includes sentinels such as None and Max, which the sweeping tests treat as
	/// special cases.
	/// </summary>
	static T[] All<T>() { return (T[])Enum.GetValues(typeof(T)); }

	/// <summary>
	/// These are the weapons that exist both as a Powerup item and as a SmashSuper item. The names
	/// of those items are built from these member names.
	/// </summary>
	static readonly SmashType[] ItemSmashes = {
		SmashType.Wing, SmashType.Bomber, SmashType.Mine, SmashType.Ice, SmashType.Cannon,
		SmashType.Drill, SmashType.Hammer, SmashType.Tornado, SmashType.Bat, SmashType.Glove };

	[Theory]
	[InlineData(InventoryType.Character)]
	[InlineData(InventoryType.Smash)]
	[InlineData(InventoryType.Item)]
	[InlineData(InventoryType.Powerup)]
	public void EveryShopListItemShowsAnImageTheGameLoads(InventoryType list)
	{
		TestScene.StartBattle();

		// Every item on the list must name an image, and that image must load from the texture
		// folder under its ToStringExt name.
		foreach (InventoryItemType item in list.GetItemList()) {
			ImageNo image = item.GetListImageNo();
			Assert.NotEqual(ImageNo.None, image);
			Assert.NotNull(Lib.LoadTexture(Gm.ctrl.GetTextureFolder() + image.ToStringExt()));
		}
	}

	[Theory]
	[InlineData(InventoryItemType.PowerupAttack, 0, 250)]
	[InlineData(InventoryItemType.PowerupBomber, 1, 1000)]
	[InlineData(InventoryItemType.PowerupDefense, 4, 5000)]
	[InlineData(InventoryItemType.PowerupDefense, 5, 0)]
	[InlineData(InventoryItemType.PowerupWing, -1, 0)]
	[InlineData(InventoryItemType.RecoveryFish, 3, 500)]
	[InlineData(InventoryItemType.CharacterTurtle, 0, 5000)]
	[InlineData(InventoryItemType.CharacterZombie, 0, 10000)]
	[InlineData(InventoryItemType.CharacterPenguin, 0, 0)]
	[InlineData(InventoryItemType.PowerupCoinRed, 0, 0)]
	[InlineData(InventoryItemType.CoinSack, 0, 0)]
	public void CoinPriceClimbsWithTheNumberOwnedOnlyForPowerups(InventoryItemType item, int owned, int price)
	{
		// The coin price rises with copies owned for powerups, from 250 at none to 5000 at four.
		// It drops to 0 at the limit of five or at a negative count. Characters have a set price
		// at none owned, and crystal-priced or unsold items cost 0 coins.
		Assert.Equal(price, item.GetPriceCoin(owned));
	}

	[Theory]
	[InlineData(InventoryItemType.PowerupCoinRed, 0, 50)]
	[InlineData(InventoryItemType.PowerupCoinRed, 4, 100)]
	[InlineData(InventoryItemType.PowerupCoinBlue, 3, 130)]
	[InlineData(InventoryItemType.PowerupCoinBlue, 5, 0)]
	[InlineData(InventoryItemType.SmashSuperMine, 7, 20)]
	[InlineData(InventoryItemType.CharacterDaemonBear, 0, 300)]
	[InlineData(InventoryItemType.PowerupBomber, 0, 0)]
	public void CrystalPriceClimbsOnlyForTheCoinPowerups(InventoryItemType item, int owned, int price)
	{
		// The coin powerups cost crystals that rise with copies owned, from 50 to 100 for red
		// between none and four, and 0 at five. IsPriceCrystal must agree with whether the first
		// copy has a crystal price.
		Assert.Equal(price, item.GetPriceCrystal(owned));
		Assert.Equal(item.GetPriceCrystal(0) > 0, item.IsPriceCrystal());
	}

	[Fact]
	public void EveryPowerupHasAPriceForEachStepBelowItsLimitAndNoneAtIt()
	{
		foreach (InventoryItemType item in InventoryType.Powerup.GetItemList()) {
			int max = item.GetQuantityMax();
			Assert.Equal(5, max);
			// Every step from none owned up to one below the limit must cost something in coins or
			// crystals. The step at the limit must cost nothing.
			for (int owned = 0; owned < max; owned++)
				Assert.True(item.GetPriceCoin(owned) + item.GetPriceCrystal(owned) > 0, item + " at " + owned);
			Assert.Equal(0, item.GetPriceCoin(max) + item.GetPriceCrystal(max));
		}
	}

	[Theory]
	[InlineData(InventoryType.Character, 1)]
	[InlineData(InventoryType.Powerup, 5)]
	[InlineData(InventoryType.Smash, 99)]
	[InlineData(InventoryType.Item, 99)]
	public void StackLimitFollowsTheList(InventoryType list, int max)
	{
		// Every item on a list must share that list's limit.
		Assert.All(list.GetItemList(), item => Assert.Equal(max, item.GetQuantityMax()));
		// a kind on no list can be held once
		Assert.Equal(1, InventoryItemType.CoinSack.GetQuantityMax());
	}

	[Fact]
	public void NamesAndDescriptionsCoverTheSameItemsInBothLanguages()
	{
		foreach (InventoryItemType item in All<InventoryItemType>()) {
			bool named = item.GetItemNameJp() != null;
			Assert.Equal(named, item.GetItemNameEn() != null);
			Assert.Equal(named, item.GetItemDescriptionJp() != null);
			Assert.Equal(named, item.GetItemDescriptionEn() != null);
			// An item either has all four texts and a URL ending in .png, or has none of them.
			// Unnamed items must still give a non-null URL, since EndsWith is called on it.
			Assert.Equal(named, item.GetImageURL().EndsWith(".png"));
		}
		Assert.Equal("Super Landmine", InventoryItemType.SmashSuperMine.GetItemNameEn());
		// PowerupBat has no texts, so its URL stops at the folder and carries no file name.
		Assert.Equal("http://sns.gamestudio.example/resource/sns02/penguin2/", InventoryItemType.PowerupBat.GetImageURL());
	}

	[Theory]
	[InlineData(InventoryType.Character, InventoryItemType.CharacterDaemonBear, InventoryItemType.CharacterPenguin, InventoryItemType.CharacterWhiteBear)]
	[InlineData(InventoryType.BagSmash, InventoryItemType.SmashSuperBomber, InventoryItemType.SmashSuperBat, InventoryItemType.SmashSuperTornado)]
	[InlineData(InventoryType.BagItem, InventoryItemType.RecoveryFish, InventoryItemType.EnhanceStrongDrink, InventoryItemType.RecoveryHeart)]
	[InlineData(InventoryType.Powerup, InventoryItemType.SmashSuperBat, InventoryItemType.None, InventoryItemType.None)]
	[InlineData(InventoryType.None, InventoryItemType.CharacterPenguin, InventoryItemType.None, InventoryItemType.None)]
	public void ListsCycleRoundBothWays(InventoryType list, InventoryItemType item, InventoryItemType next, InventoryItemType prev)
	{
		// DaemonBear sits between WhiteBear and Penguin on the character list. An item that is not
		// on the given list gives None both ways, as does the None list.
		Assert.Equal(next, list.GetNextItemType(item));
		Assert.Equal(prev, list.GetPrevItemType(item));
	}

	[Fact]
	public void BagListsAreTheShopLists()
	{
		// Assert.Same checks reference identity, so each bag must share its shop's array rather
		// than hold a copy.
		Assert.Same(InventoryType.Smash.GetItemList(), InventoryType.BagSmash.GetItemList());
		Assert.Same(InventoryType.Item.GetItemList(), InventoryType.BagItem.GetItemList());
		Assert.Same(InventoryType.Powerup.GetItemList(), InventoryType.BagPowerup.GetItemList());
		Assert.Null(InventoryType.None.GetItemList());
	}

	[Fact]
	public void PowerupAndSuperItemOfAWeaponShareItsSmash()
	{
		foreach (SmashType smash in ItemSmashes) {
			// Enum.Parse builds the item names, for example PowerupBat and SmashSuperBat from Bat.
			// A missing member makes it throw and fails the test.
			InventoryItemType powerup = (InventoryItemType)Enum.Parse(typeof(InventoryItemType), "Powerup" + smash);
			InventoryItemType super = (InventoryItemType)Enum.Parse(typeof(InventoryItemType), "SmashSuper" + smash);
			Assert.Equal(smash, powerup.GetSmashType());
			Assert.Equal(smash, super.GetSmashType());
		}
		Assert.Equal(SmashType.None, InventoryItemType.PowerupAttack.GetSmashType());
		Assert.Equal(SmashType.None, InventoryItemType.RecoveryHeart.GetSmashType());
	}

	[Fact]
	public void EveryCharacterIdFindsItsShopItemAndBack()
	{
		foreach (CharacterId id in All<CharacterId>()) {
			if (id == CharacterId.None) continue;
			InventoryItemType item = id.ToInventoryItemType();
			// Round trip: turning the id into an item and back through GetCharacterId must give
			// the same number, and every real character needs an icon.
			Assert.Equal((int)id, item.GetCharacterId());
			Assert.NotEqual(ImageNo.None, id.GetIconImageNo());
		}
		Assert.Equal(InventoryItemType.None, CharacterId.None.ToInventoryItemType());
		// Items that are not characters give character number 0.
		Assert.Equal(0, InventoryItemType.PowerupBat.GetCharacterId());
		Assert.Equal(ImageNo.VSPlayerC71, CharacterId.DaemonBear.GetVSImageNo());
	}

	[Theory]
	[InlineData("IconC", "icon_t{0:D3}")]
	[InlineData("VSPlayerC", "vs-b-t{0:D3}")]
	[InlineData("VSBossC", "vs-r-t{0:D3}")]
	[InlineData("TxtJp_EnemyNameC", "txt_jp_enemy_{0}")]
	[InlineData("TxtEn_EnemyNameC", "txt_en_enemy_{0}")]
	public void NumberedImageNamesCarryTheNumberOfTheirMember(string prefix, string format)
	{
		int count = 0;
		foreach (ImageNo no in All<ImageNo>()) {
			// Only members named by the prefix followed by digits are checked. The digits are
			// formatted by the case's pattern, so a member IconC7 would need the name icon_t007.
			Match m = Regex.Match(no.ToString(), "^" + prefix + "([0-9]+)$");
			// members 31 to 47 have no image
			if (!m.Success || no.ToStringExt() == null) continue;
			Assert.Equal(string.Format(format, int.Parse(m.Groups[1].Value)), no.ToStringExt());
			count++;
		}
		// At least ten members must match, so a renamed prefix cannot pass by matching nothing.
		Assert.True(count >= 10);
	}

	[Theory]
	[InlineData(ImageNo.White, "white")]
	[InlineData(ImageNo.TitleMenuBG, "white")]
	[InlineData(ImageNo.Number7, "number_7")]
	[InlineData(ImageNo.IconC31, null)]
	[InlineData(ImageNo.VSBossC47, null)]
	[InlineData(ImageNo.None, null)]
	public void ImageNamesHaveAFallThroughOfNothing(ImageNo no, string name)
	{
		// Two members may share one image name, gaps in the numbered images give null, and None
		// gives null.
		Assert.Equal(name, no.ToStringExt());
	}

	[Theory]
	[InlineData(AnimationNo.DashHigh, "dash")]
	[InlineData(AnimationNo.DashLow, "dash")]
	[InlineData(AnimationNo.WalkLow, "walk3")]
	[InlineData(AnimationNo.Throw, "thlow")]
	[InlineData(AnimationNo.Appeal, "apeal")]
	[InlineData(AnimationNo.None, null)]
	[InlineData(AnimationNo.Max, null)]
	public void AnimationClipNames(AnimationNo no, string clip)
	{
		// Clip names need not match the member, as with Throw and Appeal, and two members may
		// share a clip. None and Max have no clip.
		Assert.Equal(clip, no.ToStringExt());
	}

	[Theory]
	[InlineData(ModelType.Penguin, "body")]
	[InlineData(ModelType.Seal, "Circle")]
	[InlineData(ModelType.Jellyfish, "neck")]
	[InlineData(ModelType.SuperWing, "kihon")]
	[InlineData(ModelType.Coin, "Bone")]
	[InlineData(ModelType.InBoxWing, "3d_wing_box(Clone)")]
	[InlineData(ModelType.Cannon, null)]
	[InlineData(ModelType.Fish, null)]
	public void BodyIsThePartOfTheModelThatTakesTheMaterial(ModelType type, string part)
	{
		TestScene.StartBattle();
		GameObject model = Gm.generator.InstantiateModel(type, Vector3.zero, Vector3.zero);
		Assert.NotNull(model);

		// The body is a named descendant of the model. Types with no such part give null, and a
		// null model gives null rather than throwing.
		Transform body = type.GetBody(model);

		Assert.Equal(part, body == null ? null : body.name);
		if (body != null) Assert.True(body.IsChildOf(model.transform));
		Assert.Null(type.GetBody(null));
	}

	[Fact]
	public void SuperItemSmashHitsTwiceAsHardAndStunsTwiceAsLongButIce()
	{
		TestScene.StartBattle();
		foreach (SmashType smash in ItemSmashes) {
			// Super grade doubles damage and force for every weapon, compared to four decimal
			// places.
			Assert.Equal(2 * smash.GetDamage(SmashGrade.Normal), smash.GetDamage(SmashGrade.Super), 4);
			Assert.Equal(2 * smash.GetForce(SmashGrade.Normal), smash.GetForce(SmashGrade.Super), 4);
			if (smash != SmashType.Ice)
				Assert.Equal(2 * smash.GetStiffTime(SmashGrade.Normal), smash.GetStiffTime(SmashGrade.Super), 4);
		}
		// normal ice freezes without a stun; super ice stuns a second
		Assert.Equal(0f, SmashType.Ice.GetStiffTime(SmashGrade.Normal));
		Assert.Equal(1f, SmashType.Ice.GetStiffTime(SmashGrade.Super));
	}

	[Theory]
	[InlineData(SmashType.Hug)]
	[InlineData(SmashType.Headbutt)]
	[InlineData(SmashType.Crow)]
	[InlineData(SmashType.Talon)]
	[InlineData(SmashType.FootStep)]
	[InlineData(SmashType.HeadSliding)]
	public void SkillSmashHasNoSuperGrade(SmashType smash)
	{
		TestScene.StartBattle();

		// These skill smashes have only a Normal grade: Super is all zero, while Normal must have
		// some non-zero value.
		Assert.Equal(0f, smash.GetDamage(SmashGrade.Super));
		Assert.Equal(0f, smash.GetForce(SmashGrade.Super));
		Assert.Equal(0f, smash.GetStiffTime(SmashGrade.Super));
		Assert.True(smash.GetDamage(SmashGrade.Normal) + smash.GetForce(SmashGrade.Normal) + smash.GetStiffTime(SmashGrade.Normal) > 0);
	}

	[Fact]
	public void SmashWithNoGradeOrNoEntryDoesNothing()
	{
		TestScene.StartBattle();
		// Sweeps every member, sentinels included. With no grade, every value is zero, and no
		// smash has a score. Only Hug and Howling drain 20, and only Bomber, Ice and Fish are
		// throw smashes.
		foreach (SmashType smash in All<SmashType>()) {
			Assert.Equal(0f, smash.GetDamage(SmashGrade.None));
			Assert.Equal(0f, smash.GetForce(SmashGrade.None));
			Assert.Equal(0f, smash.GetStiffTime(SmashGrade.None));
			// scores are for the other edition only
			Assert.Equal(0, smash.GetScore());
			Assert.Equal(smash == SmashType.Hug || smash == SmashType.Howling ? 20f : 0f, smash.GetDrainDamage());
			Assert.Equal(smash == SmashType.Bomber || smash == SmashType.Ice || smash == SmashType.Fish, smash.IsThrowSmash());
		}
		// Attack gives zero damage even at Normal grade.
		Assert.Equal(0f, SmashType.Attack.GetDamage(SmashGrade.Normal));
	}

	[Fact]
	public void ItemBoxesMapToTheEffectOfTheSameName()
	{
		foreach (ItemBoxType box in All<ItemBoxType>()) {
			// Boxes between the two Def bounds, both ends included, must give the smash with the
			// same member name. The names are compared as strings because the enums differ, and
			// all other boxes give None.
			bool smash = box >= Def.ItemBoxTypeSmashStart && box <= Def.ItemBoxTypeSmashEnd;
			Assert.Equal(smash ? box.ToString() : "None", box.GetSmashType().ToString());
			bool drink = box == ItemBoxType.AttackDrink || box == ItemBoxType.DefenseDrink || box == ItemBoxType.SpeedDrink;
			Assert.Equal(drink ? box.ToString() : "None", box.GetDrinkType().ToString());
			// Only the Capsule box gives a capsule, always Big, and every box except None and Max
			// has a model.
			Assert.Equal(box == ItemBoxType.Capsule ? CapsuleType.Big : CapsuleType.None, box.GetCapsuleType());
			Assert.Equal(box == ItemBoxType.None || box == ItemBoxType.Max, box.GetModelType() == ModelType.None);
		}
		Assert.Equal(ModelType.InBoxWing, ItemBoxType.Wing.GetModelType());
		Assert.Equal(ModelType.Drink, ItemBoxType.SpeedDrink.GetModelType());
	}

	[Theory]
	[InlineData(CoinType.Yellow, 1, "coin_y")]
	[InlineData(CoinType.Red, 3, "coin_r")]
	[InlineData(CoinType.Blue, 5, "coin_b")]
	[InlineData((CoinType)0, 0, null)]
	public void CoinWorthAndImage(CoinType coin, int value, string texture)
	{
		// A cast 0 is worth nothing and names no texture.
		Assert.Equal(value, coin.GetCoinValue());
		Assert.Equal(texture, coin.GetTextureName());
	}

	[Fact]
	public void IslandNamesCoverTheSameIslandsInBothLanguages()
	{
		foreach (IslandType island in All<IslandType>()) {
			// Every island between the None and Max sentinels needs both name images, and the
			// sentinels must have neither.
			bool named = island != IslandType.None && island != IslandType.Max;
			Assert.Equal(named, island.GetNameJpImageNo() != ImageNo.None);
			Assert.Equal(named, island.GetNameEnImageNo() != ImageNo.None);
		}
	}
}
