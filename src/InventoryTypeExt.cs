/*
 * Groups inventory item types into four fixed lists whose array order is also the paging order.
 * GetItemList picks the list for an inventory type, with each Bag type sharing its plain type's
 * list. GetNextItemType and GetPrevItemType find the current item in that list and step one place
 * forward or back, wrapping around at either end.
 */
using UnityEngine;

/// <summary>
/// インベントリタイプ拡張クラス
/// </summary>
public static class InventoryTypeExt
{
	// キャラクターリスト
	private static InventoryItemType[] ItemListCharacter = new InventoryItemType[]
	{
		InventoryItemType.CharacterPenguin,	
		InventoryItemType.CharacterSeal,	
		InventoryItemType.CharacterTurtle, 
		InventoryItemType.CharacterEskimo, 
		InventoryItemType.CharacterPirate, 
		InventoryItemType.CharacterWolf,
		InventoryItemType.CharacterMammoth,		
		InventoryItemType.CharacterGhost, 		
		InventoryItemType.CharacterZombie,
		InventoryItemType.CharacterWhiteBear,
		InventoryItemType.CharacterDaemonBear,
	};

	// パワーアップリスト
	private static InventoryItemType[] ItemListPowerup = new InventoryItemType[]
	{
		InventoryItemType.PowerupBomber,
		InventoryItemType.PowerupBat,
		InventoryItemType.PowerupHammer,
		InventoryItemType.PowerupIce,
		InventoryItemType.PowerupDrill,
		InventoryItemType.PowerupMine,
		InventoryItemType.PowerupCannon,
		InventoryItemType.PowerupGlove,
		InventoryItemType.PowerupWing,
		InventoryItemType.PowerupTornado,
		InventoryItemType.PowerupAttack,
		InventoryItemType.PowerupDefense,
		InventoryItemType.PowerupCoinRed,
		InventoryItemType.PowerupCoinBlue,
	};

	// スマッシュリスト
	private static InventoryItemType[] ItemListSmash = new InventoryItemType[]
	{
		InventoryItemType.SmashSuperBomber,	
		InventoryItemType.SmashSuperBat,	
		InventoryItemType.SmashSuperHammer, 
		InventoryItemType.SmashSuperIce, 
		InventoryItemType.SmashSuperDrill, 
		InventoryItemType.SmashSuperMine,
		InventoryItemType.SmashSuperCannon,		
		InventoryItemType.SmashSuperGlove, 		
		InventoryItemType.SmashSuperWing, 
		InventoryItemType.SmashSuperTornado,
	};

	// アイテムリスト
	private static InventoryItemType[] ItemListItem = new InventoryItemType[]
	{
		InventoryItemType.RecoveryHeart,
		InventoryItemType.RecoveryFish,
		InventoryItemType.EnhanceStrongDrink,
		InventoryItemType.EnhanceSuperCapsule,
		InventoryItemType.EnhanceMagnet,
	};

	/// <summary>
	/// アイテムリスト取得
	/// </summary>
	public static InventoryItemType[] GetItemList(this InventoryType type)
	{
		// The same static array instance is returned, not a copy, so a caller that writes into it
		// changes the list for every later caller; unmatched types give null.
		switch(type)
		{
		case InventoryType.Character:
			return ItemListCharacter;

		case InventoryType.Powerup:
		case InventoryType.BagPowerup:
			return ItemListPowerup;

		case InventoryType.Smash:
		case InventoryType.BagSmash:
			return ItemListSmash;
			
		case InventoryType.Item:
		case InventoryType.BagItem:
			return ItemListItem;
		}

		return null;
	}

	/// <summary>
	/// アイテムタイプを取得（次）
	/// </summary>
	public static InventoryItemType GetNextItemType(this InventoryType type, InventoryItemType itemType)
	{
		InventoryItemType[] listTable = GetItemList(type);
		if(listTable != null)
		{
			// Matching stops at the first equal entry, so the index found is the item's position
			// in the paging order.
			for(int i = 0; i < listTable.Length; i++)
			{
				if(itemType == listTable[i])
				{
					// Wraps to the start: in the character list, CharacterDaemonBear, the last
					// entry, gives CharacterPenguin.
					if(++i == listTable.Length)
					{
						i = 0;
					}

					return listTable[i];
				}
			}
		}

		// Returned when the type has no list or the item is not in it, for example a smash item
		// passed with InventoryType.Character.
		return InventoryItemType.None;
	}

	/// <summary>
	/// アイテムタイプを取得（前）
	/// </summary>
	public static InventoryItemType GetPrevItemType(this InventoryType type, InventoryItemType itemType)
	{
		InventoryItemType[] listTable = GetItemList(type);
		if(listTable != null)
		{
			for(int i = listTable.Length-1; i >= 0; i--)
			{
				if(itemType == listTable[i])
				{
					// Wraps to the end: CharacterPenguin steps back to CharacterDaemonBear, and
					// PowerupBomber steps back to PowerupCoinBlue.
					if(--i < 0)
					{
						i = listTable.Length-1;
					}
					
					return listTable[i];
				}
			}
		}

		return InventoryItemType.None;
	}
}
