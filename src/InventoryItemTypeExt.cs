/*
 * Adds extension methods on InventoryItemType that act as the item catalogue: each method switches
 * on the enum value and returns a fixed fact about that item. These facts include Japanese or
 * English display text, a remote image address, a stack limit, a price in crystals or coins, and
 * the character id, smash kind, image, model or material the item maps to. No state is kept and no
 * call order is needed; each lookup falls back to a neutral value (null, 0, 1 or a None member)
 * for types it does not list. The price methods take the count already owned, so tiered items cost
 * more with each one held, up to the cap from GetQuantityMax. The seventeen crystal-priced types
 * are the same seventeen that have names, descriptions and image files.
 */
using UnityEngine;

/// <summary>
/// Static class so every method can be called as an extension on any InventoryItemType value, e.g.
/// type.GetPriceCoin(2).
/// </summary>
public static class InventoryItemTypeExt
{
    #region 名前
    /// <summary>
    /// Returns the Japanese shop name only for the seventeen crystal-priced types. Every other
    /// character, the plain powerups other than the two coin ones, RecoveryFish and CoinSack fall
    /// through the switch.
    /// </summary>
    public static string GetItemNameJp(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: return "スーパー爆弾";
            case InventoryItemType.SmashSuperBat: return "スーパーバット";
            case InventoryItemType.SmashSuperHammer: return "スーパーハンマー";
            case InventoryItemType.SmashSuperIce: return "スーパーアイス";
            case InventoryItemType.SmashSuperDrill: return "スーパードリル";
            case InventoryItemType.SmashSuperMine: return "スーパー地雷";
            case InventoryItemType.SmashSuperCannon: return "スーパー大砲";
            case InventoryItemType.SmashSuperGlove: return "スーパーグローブ";
            case InventoryItemType.SmashSuperWing: return "スーパーウィング";
            case InventoryItemType.SmashSuperTornado: return "スーパートルネード";
            case InventoryItemType.RecoveryHeart: return "ハート";
            case InventoryItemType.EnhanceStrongDrink: return "ストロングドリンク";
            case InventoryItemType.EnhanceSuperCapsule: return "スーパーカプセル";
            case InventoryItemType.EnhanceMagnet: return "磁石";
            case InventoryItemType.PowerupCoinRed: return "赤ポイントUP";
            case InventoryItemType.PowerupCoinBlue: return "青ポイントUP";
            case InventoryItemType.CharacterDaemonBear: return "デーモンベアー";
        }
        // Null, not an empty string, marks a type with no name, so a caller that shows this text
        // must handle null.
        return (null);
    }

    /// <summary>
    /// English counterpart of GetItemNameJp over the same seventeen cases. Keep both switches in
    /// step when adding an item, since a case missing from one language yields null only in that
    /// language.
    /// </summary>
    public static string GetItemNameEn(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: return "Super Bomb";
            case InventoryItemType.SmashSuperBat: return "Super Bat";
            case InventoryItemType.SmashSuperHammer: return "Super Hammer";
            case InventoryItemType.SmashSuperIce: return "Super Ice";
            case InventoryItemType.SmashSuperDrill: return "Super Drill";
            case InventoryItemType.SmashSuperMine: return "Super Landmine";
            case InventoryItemType.SmashSuperCannon: return "Super Cannon";
            case InventoryItemType.SmashSuperGlove: return "Super Glove";
            case InventoryItemType.SmashSuperWing: return "Super Wing";
            case InventoryItemType.SmashSuperTornado: return "Super Tornado";
            case InventoryItemType.RecoveryHeart: return "Recovery Heart";
            case InventoryItemType.EnhanceStrongDrink: return "Strong Drink";
            case InventoryItemType.EnhanceSuperCapsule: return "Super Capsule";
            case InventoryItemType.EnhanceMagnet: return "Magnet";
            case InventoryItemType.PowerupCoinRed: return "Red-point up";
            case InventoryItemType.PowerupCoinBlue: return "Blue-point up";
            case InventoryItemType.CharacterDaemonBear: return "Daemon Bear";
        }
        // Same fallback as the Japanese lookup: unlisted types get null.
        return (null);
    }
    #endregion

    #region 説明
    /// <summary>
    /// Japanese shop description. Unlike the name lookups it assigns into desc and breaks rather
    /// than returning from each case, but the outcome is the same: a listed type gets its text and
    /// any other type gets null.
    /// </summary>
    public static string GetItemDescriptionJp(this InventoryItemType type)
    {
        // Starts as null so any type without a case returns null.
        string desc = null;

        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: desc = "大爆発を起こす黄金の爆弾"; break;
            case InventoryItemType.SmashSuperBat: desc = "トゲトゲつきで遠くまで飛ばせるバット"; break;
            case InventoryItemType.SmashSuperHammer: desc = "強い振動を周囲にはなつ黄金のハンマー"; break;
            case InventoryItemType.SmashSuperIce: desc = "長時間、丸みを帯びた形に凍らせる"; break;
            case InventoryItemType.SmashSuperDrill: desc = "連続で何匹も敵をふっとばしながら進む"; break;
            case InventoryItemType.SmashSuperMine: desc = "大きくて踏まれやすい高威力の地雷"; break;
            case InventoryItemType.SmashSuperCannon: desc = "強力な弾を5つ同時に発射する大砲"; break;
            case InventoryItemType.SmashSuperGlove: desc = "大きくて当てやすい黄金のグローブ"; break;
            case InventoryItemType.SmashSuperWing: desc = "上空から落下し広範囲に衝撃波をはなつ"; break;
            case InventoryItemType.SmashSuperTornado: desc = "強力で大きなトルネードが発生する"; break;
            case InventoryItemType.RecoveryHeart: desc = "海に落ちても復活できる"; break;
            case InventoryItemType.EnhanceStrongDrink: desc = "60秒間、全てを強化するドリンク"; break;
            case InventoryItemType.EnhanceSuperCapsule: desc = "60秒間、もの凄く大きくなるカプセル"; break;
            case InventoryItemType.EnhanceMagnet: desc = "60秒間、周囲のポイントを引き寄せる磁石"; break;
            case InventoryItemType.PowerupCoinRed: desc = "ポイント3個分の価値をもつ赤ポイントがでる確率があがる"; break;
            case InventoryItemType.PowerupCoinBlue: desc = "ポイント5個分の価値をもつ青ポイントがでる確率があがる"; break;
            case InventoryItemType.CharacterDaemonBear: desc = "強力な体当たりで敵をふっとばす"; break;
        }
        return (desc);
    }

    /// <summary>
    /// English description for the same seventeen types as GetItemDescriptionJp; both switches must
    /// list the same types for every shop item to have text in both languages.
    /// </summary>
    public static string GetItemDescriptionEn(this InventoryItemType type)
    {
        string desc = null;

        switch (type)
        {
            // Numbers in these texts, such as the five cannon shots and the 60-second effects, are
            // display text only; this class does not set any duration or shot count used in play.
            case InventoryItemType.SmashSuperBomber: desc = "Super explosive golden bomb"; break;
            case InventoryItemType.SmashSuperBat: desc = "Super powerful bat"; break;
            case InventoryItemType.SmashSuperHammer: desc = "Golden hammer with strong vibration"; break;
            case InventoryItemType.SmashSuperIce: desc = "Freeze enemies for long period"; break;
            case InventoryItemType.SmashSuperDrill: desc = "Super powerful drill"; break;
            case InventoryItemType.SmashSuperMine: desc = "Large and powerful landmine"; break;
            case InventoryItemType.SmashSuperCannon: desc = "Five super cannon shots"; break;
            case InventoryItemType.SmashSuperGlove: desc = "Large golden glove"; break;
            case InventoryItemType.SmashSuperWing: desc = "Emit super shock wave"; break;
            case InventoryItemType.SmashSuperTornado: desc = "Strong and large tornado"; break;
            case InventoryItemType.RecoveryHeart: desc = "Life recovery when dropped into the sea"; break;
            case InventoryItemType.EnhanceStrongDrink: desc = "Improve offense and defense for 60 sec"; break;
            case InventoryItemType.EnhanceSuperCapsule: desc = "Enlarge body for 60 sec"; break;
            case InventoryItemType.EnhanceMagnet: desc = "Pull in point for 60 sec"; break;
            case InventoryItemType.PowerupCoinRed: desc = "Increase in rate of Red-point emergence"; break;
            case InventoryItemType.PowerupCoinBlue: desc = "Increase in rate of Blue-point emergence"; break;
            case InventoryItemType.CharacterDaemonBear: desc = "Very strong body-check attack to the enemy!"; break;
        }
        return (desc);
    }
    #endregion

    #region アイテムデータ

    /// <summary>
    /// Builds the remote image address for a shop item by appending a per-type file name to a fixed
    /// base path.
    /// </summary>
    public static string GetImageURL(this InventoryItemType type)
    {
        // Base path shared by all item images; it ends with a slash so the file name can be
        // appended directly.
        string url = "http://sns.gamestudio.example/resource/sns02/penguin2/";
        // Stays null for any type that is not in the switch.
        string file = null;
        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: file = "greeshop_ss_bomber.png"; break;
            case InventoryItemType.SmashSuperBat: file = "greeshop_ss_bat.png"; break; 
            case InventoryItemType.SmashSuperHammer: file = "greeshop_ss_hammer.png"; break; 
            case InventoryItemType.SmashSuperIce: file = "greeshop_ss_ice.png"; break;
            case InventoryItemType.SmashSuperDrill: file = "greeshop_ss_drill.png"; break;
            case InventoryItemType.SmashSuperMine: file = "greeshop_ss_mine.png"; break;
            case InventoryItemType.SmashSuperCannon: file = "greeshop_ss_cannon.png"; break;
            case InventoryItemType.SmashSuperGlove: file = "greeshop_ss_glove.png"; break;
            case InventoryItemType.SmashSuperWing: file = "greeshop_ss_wing.png"; break;
            case InventoryItemType.SmashSuperTornado: file = "greeshop_ss_tornado.png"; break;
            case InventoryItemType.RecoveryHeart: file = "greeshop_recovery_heart.png"; break;
            case InventoryItemType.EnhanceStrongDrink: file = "greeshop_e_strong_drink.png"; break;
            case InventoryItemType.EnhanceSuperCapsule: file = "greeshop_e_super_capsule.png"; break;
            case InventoryItemType.EnhanceMagnet: file = "greeshop_e_magnet.png"; break;
            case InventoryItemType.PowerupCoinRed: file = "greeshop_up_coin_red.png"; break;
            case InventoryItemType.PowerupCoinBlue: file = "greeshop_up_coin_blue.png"; break;
            case InventoryItemType.CharacterDaemonBear: file = "greeshop_c_daemonbear.png"; break;
        }
        // In C#, concatenating a null string adds nothing, so an unlisted type such as
        // PowerupBomber yields just the base path, not null and not an exception.
        return (url + file);
    }

    /// <summary>
    /// Largest number of one type a player may hold. For every type capped at 5, a price method has
    /// exactly five owned-count tiers (0 to 4), so any count below the cap finds a tier.
    /// </summary>
    public static int GetQuantityMax(this InventoryItemType type)
    {
        switch (type)
        {
            // Characters are one-off unlocks, so a player holds at most one of each.
            case InventoryItemType.CharacterPenguin:
            case InventoryItemType.CharacterSeal:
            case InventoryItemType.CharacterTurtle:
            case InventoryItemType.CharacterEskimo:
            case InventoryItemType.CharacterPirate:
            case InventoryItemType.CharacterWolf:
            case InventoryItemType.CharacterMammoth:
            case InventoryItemType.CharacterGhost:
            case InventoryItemType.CharacterZombie:
            case InventoryItemType.CharacterWhiteBear:
            case InventoryItemType.CharacterDaemonBear:
				return (1);

			// Powerups stack to five; the owned count, 0 through 4, selects the next purchase
			// price in GetPriceCoin, or in GetPriceCrystal for the two coin powerups.
			case InventoryItemType.PowerupBomber:
			case InventoryItemType.PowerupBat:
			case InventoryItemType.PowerupHammer:
			case InventoryItemType.PowerupIce:
			case InventoryItemType.PowerupDrill:
			case InventoryItemType.PowerupMine:
			case InventoryItemType.PowerupCannon:
			case InventoryItemType.PowerupGlove:
			case InventoryItemType.PowerupWing:
			case InventoryItemType.PowerupTornado:
			case InventoryItemType.PowerupAttack:
			case InventoryItemType.PowerupDefense:
			case InventoryItemType.PowerupCoinRed:
			case InventoryItemType.PowerupCoinBlue:
				return (5);

			// Consumables (super smash, recovery and enhance items) stack to 99 and have flat
			// prices that ignore the owned count.
			case InventoryItemType.SmashSuperBomber:
			case InventoryItemType.SmashSuperBat:
			case InventoryItemType.SmashSuperHammer:
			case InventoryItemType.SmashSuperIce:
			case InventoryItemType.SmashSuperDrill:
			case InventoryItemType.SmashSuperMine:
			case InventoryItemType.SmashSuperCannon:
			case InventoryItemType.SmashSuperGlove:
			case InventoryItemType.SmashSuperWing:
			case InventoryItemType.SmashSuperTornado:
			case InventoryItemType.RecoveryHeart:
			case InventoryItemType.RecoveryFish:
			case InventoryItemType.EnhanceStrongDrink:
			case InventoryItemType.EnhanceSuperCapsule:
			case InventoryItemType.EnhanceMagnet:
				return (99);
		}
		// Any type not listed, CoinSack among them, defaults to a cap of one.
		return(1);
        
    }

    /// <summary>
    /// True when the item is sold for crystals, judged by its price with zero owned. The coin
    /// powerups count because their first tier is 50 or 100, and DaemonBear counts through its flat
    /// 300.
    /// </summary>
    public static bool IsPriceCrystal(this InventoryItemType type)
    {
        // Calls the single-argument overload, which passes haveNum 0; a price of 0 means no
        // crystal price.
        if (GetPriceCrystal(type) > 0) return (true);
        return (false);
    }

    /// <summary>
    /// Crystal price of the next unit, given how many the player already holds. Tiered types return
    /// directly from the inner switch, while flat-priced types set price and reach the final
    /// return. Unlisted types, and tiered types with haveNum outside 0 to 4, give 0.
    /// </summary>
    public static int GetPriceCrystal(this InventoryItemType type, int haveNum)
    {
        // Zero is the result for anything the switch does not set.
        int price = 0;
        switch (type)
        {
            // Red coin powerup tiers are 50, 60, 70, 80, then 100 for the fifth; for example,
            // holding 2 means the third costs 70.
            case InventoryItemType.PowerupCoinRed:
                switch (haveNum)
                {
                    case 0: return (50);
                    case 1: return (60);
                    case 2: return (70);
                    case 3: return (80);
                    case 4: return (100);
                }
                // Reached only when haveNum is not 0 to 4, e.g. 5 at the cap or a negative count.
                // Price is still 0, so the method returns 0.
                break;
            // The blue coin powerup follows the same shape at higher values: 100, 110, 120, 130,
            // then 150. All five together cost 610, against 360 for red.
            case InventoryItemType.PowerupCoinBlue:
                switch (haveNum)
                {
                    case 0: return (100);
                    case 1: return (110);
                    case 2: return (120);
                    case 3: return (130);
                    case 4: return (150);
                }
                break;

            // All ten super smash items share one flat price of 20, whatever haveNum is.
            case InventoryItemType.SmashSuperBomber:
            case InventoryItemType.SmashSuperBat:
            case InventoryItemType.SmashSuperHammer:
            case InventoryItemType.SmashSuperIce:
            case InventoryItemType.SmashSuperDrill:
            case InventoryItemType.SmashSuperMine:
            case InventoryItemType.SmashSuperCannon:
            case InventoryItemType.SmashSuperGlove:
            case InventoryItemType.SmashSuperWing:
            case InventoryItemType.SmashSuperTornado:
                price = 20; break;

            case InventoryItemType.RecoveryHeart: price = 50; break;
            case InventoryItemType.EnhanceStrongDrink: price = 50; break;
            case InventoryItemType.EnhanceSuperCapsule: price = 25; break;
            case InventoryItemType.EnhanceMagnet: price = 10; break;
            // DaemonBear is the only character with a crystal price. GetPriceCoin has no case for
            // it, so its coin price is 0.
            case InventoryItemType.CharacterDaemonBear: price = 300; break;

        }
        return (price);
    }

    /// <summary>
    /// Price with zero owned, i.e. the first purchase; IsPriceCrystal relies on this overload.
    /// </summary>
    public static int GetPriceCrystal(this InventoryItemType type)
    {
        return (GetPriceCrystal(type, 0));
    }

    /// <summary>
    /// Coin price of the next unit, given the owned count. Characters other than DaemonBear and
    /// RecoveryFish have flat prices, and the twelve non-coin powerups use a five-step table.
    /// Unlisted types and out-of-range counts give 0.
    /// </summary>
    public static int GetPriceCoin(this InventoryItemType type, int haveNum)
    {
        int price = 0;
        switch (type)
        {
            // Penguin breaks with price still 0, so it costs nothing in coins; GetQuantityMax
            // still caps it at one.
            case InventoryItemType.CharacterPenguin: break;
            // Paired cases share a price: Seal and Turtle cost 5000, Eskimo and Pirate 6000, Wolf
            // and Mammoth 8000, Ghost and Zombie 10000, and WhiteBear alone 15000.
            case InventoryItemType.CharacterSeal:
            case InventoryItemType.CharacterTurtle: price = 5000; break;
            case InventoryItemType.CharacterEskimo:
            case InventoryItemType.CharacterPirate: price = 6000; break;
            case InventoryItemType.CharacterWolf:
            case InventoryItemType.CharacterMammoth: price = 8000; break;
            case InventoryItemType.CharacterGhost:
            case InventoryItemType.CharacterZombie: price = 10000; break;
            case InventoryItemType.CharacterWhiteBear: price = 15000; break;

            // The ten weapon powerups plus Attack and Defense share one price table; the coin
            // powerups are priced in crystals instead.
            case InventoryItemType.PowerupBomber:
            case InventoryItemType.PowerupBat:
            case InventoryItemType.PowerupHammer:
            case InventoryItemType.PowerupIce:
            case InventoryItemType.PowerupDrill:
            case InventoryItemType.PowerupMine:
            case InventoryItemType.PowerupCannon:
            case InventoryItemType.PowerupGlove:
            case InventoryItemType.PowerupWing:
            case InventoryItemType.PowerupTornado:
            case InventoryItemType.PowerupAttack:
            case InventoryItemType.PowerupDefense:
                // The owned count picks the step: 250 for the first, then 1000, 2000, 3500 and
                // 5000. For example, holding 3 makes the fourth cost 3500, and all five together
                // cost 11750.
                switch (haveNum)
                {
                    case 0: return (250);
                    case 1: return (1000);
                    case 2: return (2000);
                    case 3: return (3500);
                    case 4: return (5000);
                }
                // Reached only for haveNum outside 0 to 4, e.g. 5 at the cap; price stays 0.
                break;

            // RecoveryFish is the only coin-priced consumable and ignores haveNum.
            case InventoryItemType.RecoveryFish:
                price = 500;
                break;
            }
        // A 0 result does not tell a free item such as Penguin apart from an item that is not sold
        // for coins.
        return (price);
    }

    /// <summary>
    /// Coin price of the first purchase, with haveNum 0.
    /// </summary>
    public static int GetPriceCoin(this InventoryItemType type)
    {
        return (GetPriceCoin(type,0));
    }

    /// <summary>
    /// Maps each of the eleven character items to its CharacterId value, cast to int.
    /// </summary>
    public static int GetCharacterId(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.CharacterPenguin: return ((int)CharacterId.Penguin); 
            case InventoryItemType.CharacterSeal: return ((int)CharacterId.Seal); 
            case InventoryItemType.CharacterTurtle: return ((int)CharacterId.Turtle); 
            case InventoryItemType.CharacterEskimo: return ((int)CharacterId.Eskimo); 
            case InventoryItemType.CharacterPirate: return ((int)CharacterId.Pirate);
            case InventoryItemType.CharacterWolf: return ((int)CharacterId.Wolf);
            case InventoryItemType.CharacterMammoth: return ((int)CharacterId.Mammoth);
            case InventoryItemType.CharacterGhost: return ((int)CharacterId.Ghost);
            case InventoryItemType.CharacterZombie: return ((int)CharacterId.Zombie);
            case InventoryItemType.CharacterWhiteBear: return ((int)CharacterId.WhiteBear);
            case InventoryItemType.CharacterDaemonBear: return ((int)CharacterId.DaemonBear);
        }
        // Every type without a character case returns 0.
        return (0);
    }

    /// <summary>
    /// A weapon's plain powerup and its super smash item both map to the same SmashType; for
    /// example, PowerupBat and SmashSuperBat both give Bat. Callers can therefore find the weapon
    /// kind without caring which of the two they hold.
    /// </summary>
    public static SmashType GetSmashType(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.PowerupBomber:
            case InventoryItemType.SmashSuperBomber:
                return (SmashType.Bomber);

            case InventoryItemType.PowerupBat:
            case InventoryItemType.SmashSuperBat:
                return(SmashType.Bat);

            case InventoryItemType.PowerupHammer:
            case InventoryItemType.SmashSuperHammer:
                return (SmashType.Hammer);

            case InventoryItemType.PowerupIce:
            case InventoryItemType.SmashSuperIce:
                return (SmashType.Ice);

            case InventoryItemType.PowerupDrill:
            case InventoryItemType.SmashSuperDrill:
                return (SmashType.Drill);

            case InventoryItemType.PowerupMine:
            case InventoryItemType.SmashSuperMine:
                return (SmashType.Mine);

            case InventoryItemType.PowerupCannon:
            case InventoryItemType.SmashSuperCannon:
                return (SmashType.Cannon);

            case InventoryItemType.PowerupGlove:
            case InventoryItemType.SmashSuperGlove:
                return (SmashType.Glove);

            case InventoryItemType.PowerupWing:
            case InventoryItemType.SmashSuperWing:
                return (SmashType.Wing);

            case InventoryItemType.PowerupTornado:
            case InventoryItemType.SmashSuperTornado:
                return (SmashType.Tornado);
        }
        // Characters, PowerupAttack, PowerupDefense, the coin powerups, recovery and enhance items
        // and CoinSack have no weapon kind and get None.
        return (SmashType.None);
    }
    #endregion

    #region リソース

    /// <summary>
    /// Image id for list views. It covers every type named in this class, each mapped to the
    /// ImageNo member of the same name, except CoinSack, which uses the shared Coin image.
    /// </summary>
    public static ImageNo GetListImageNo(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.CharacterPenguin: return (ImageNo.CharacterPenguin);
            case InventoryItemType.CharacterSeal: return (ImageNo.CharacterSeal);
            case InventoryItemType.CharacterTurtle: return (ImageNo.CharacterTurtle);
            case InventoryItemType.CharacterEskimo: return (ImageNo.CharacterEskimo);
            case InventoryItemType.CharacterPirate: return (ImageNo.CharacterPirate);
            case InventoryItemType.CharacterWolf: return (ImageNo.CharacterWolf);
            case InventoryItemType.CharacterMammoth: return (ImageNo.CharacterMammoth);
            case InventoryItemType.CharacterGhost: return (ImageNo.CharacterGhost);
            case InventoryItemType.CharacterZombie: return (ImageNo.CharacterZombie);
            case InventoryItemType.CharacterWhiteBear: return (ImageNo.CharacterWhiteBear); 

            case InventoryItemType.PowerupBomber: return (ImageNo.PowerupBomber);
            case InventoryItemType.PowerupBat: return (ImageNo.PowerupBat);
            case InventoryItemType.PowerupHammer: return (ImageNo.PowerupHammer);
            case InventoryItemType.PowerupIce: return (ImageNo.PowerupIce);
            case InventoryItemType.PowerupDrill: return (ImageNo.PowerupDrill);
            case InventoryItemType.PowerupMine: return (ImageNo.PowerupMine);
            case InventoryItemType.PowerupCannon: return (ImageNo.PowerupCannon);
            case InventoryItemType.PowerupGlove: return (ImageNo.PowerupGlove);
            case InventoryItemType.PowerupWing: return (ImageNo.PowerupWing);
            case InventoryItemType.PowerupTornado: return (ImageNo.PowerupTornado);
            case InventoryItemType.PowerupAttack: return (ImageNo.PowerupAttack);
            case InventoryItemType.PowerupDefense: return (ImageNo.PowerupDefense);
            case InventoryItemType.PowerupCoinRed: return (ImageNo.PowerupCoinRed);
            case InventoryItemType.PowerupCoinBlue: return (ImageNo.PowerupCoinBlue);

            case InventoryItemType.SmashSuperBomber: return (ImageNo.SmashSuperBomber);
            case InventoryItemType.SmashSuperBat: return (ImageNo.SmashSuperBat);
            case InventoryItemType.SmashSuperHammer: return (ImageNo.SmashSuperHammer);
            case InventoryItemType.SmashSuperIce: return (ImageNo.SmashSuperIce);
            case InventoryItemType.SmashSuperDrill: return (ImageNo.SmashSuperDrill);
            case InventoryItemType.SmashSuperMine: return (ImageNo.SmashSuperMine);
            case InventoryItemType.SmashSuperCannon: return (ImageNo.SmashSuperCannon);
            case InventoryItemType.SmashSuperGlove: return (ImageNo.SmashSuperGlove);
            case InventoryItemType.SmashSuperWing: return (ImageNo.SmashSuperWing);
            case InventoryItemType.SmashSuperTornado: return (ImageNo.SmashSuperTornado);

            case InventoryItemType.RecoveryHeart: return (ImageNo.RecoveryHeart);
            case InventoryItemType.RecoveryFish: return (ImageNo.RecoveryFish);
            case InventoryItemType.EnhanceStrongDrink: return (ImageNo.EnhanceStrongDrink);
            case InventoryItemType.EnhanceSuperCapsule: return (ImageNo.EnhanceSuperCapsule);
            case InventoryItemType.EnhanceMagnet: return (ImageNo.EnhanceMagnet);
            
            case InventoryItemType.CoinSack: return (ImageNo.Coin);

            case InventoryItemType.CharacterDaemonBear: return (ImageNo.CharacterDaemonBear);
            
        }
        return (ImageNo.None);
    }

    /// <summary>
    /// Image id for shop views. Powerups and super smash items use Shop-prefixed images, while
    /// recovery, enhance and coin-sack items reuse the same images as GetListImageNo.
    /// </summary>
    public static ImageNo GetShopImageNo(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.PowerupBomber: return (ImageNo.ShopPowerupBomber);
            case InventoryItemType.PowerupBat: return (ImageNo.ShopPowerupBat);
            case InventoryItemType.PowerupHammer: return (ImageNo.ShopPowerupHammer);
            case InventoryItemType.PowerupIce: return (ImageNo.ShopPowerupIce);
            case InventoryItemType.PowerupDrill: return (ImageNo.ShopPowerupDrill);
            case InventoryItemType.PowerupMine: return (ImageNo.ShopPowerupMine);
            case InventoryItemType.PowerupCannon: return (ImageNo.ShopPowerupCannon);
            case InventoryItemType.PowerupGlove: return (ImageNo.ShopPowerupGlove);
            case InventoryItemType.PowerupWing: return (ImageNo.ShopPowerupWing);
            case InventoryItemType.PowerupTornado: return (ImageNo.ShopPowerupTornado);
            case InventoryItemType.PowerupAttack: return (ImageNo.ShopPowerupAttack);
            case InventoryItemType.PowerupDefense: return (ImageNo.ShopPowerupDefense);
            case InventoryItemType.PowerupCoinRed: return (ImageNo.ShopPowerupCoinRed);
            case InventoryItemType.PowerupCoinBlue: return (ImageNo.ShopPowerupCoinBlue);

            case InventoryItemType.SmashSuperBomber: return (ImageNo.ShopSmashSuperBomber);
            case InventoryItemType.SmashSuperBat: return (ImageNo.ShopSmashSuperBat);
            case InventoryItemType.SmashSuperHammer: return (ImageNo.ShopSmashSuperHammer);
            case InventoryItemType.SmashSuperIce: return (ImageNo.ShopSmashSuperIce);
            case InventoryItemType.SmashSuperDrill: return (ImageNo.ShopSmashSuperDrill);
            case InventoryItemType.SmashSuperMine: return (ImageNo.ShopSmashSuperMine);
            case InventoryItemType.SmashSuperCannon: return (ImageNo.ShopSmashSuperCannon);
            case InventoryItemType.SmashSuperGlove: return (ImageNo.ShopSmashSuperGlove);
            case InventoryItemType.SmashSuperWing: return (ImageNo.ShopSmashSuperWing);
            case InventoryItemType.SmashSuperTornado: return (ImageNo.ShopSmashSuperTornado);

            case InventoryItemType.RecoveryHeart: return (ImageNo.RecoveryHeart);
            case InventoryItemType.RecoveryFish: return (ImageNo.RecoveryFish);
            case InventoryItemType.EnhanceStrongDrink: return (ImageNo.EnhanceStrongDrink);
            case InventoryItemType.EnhanceSuperCapsule: return (ImageNo.EnhanceSuperCapsule);
            case InventoryItemType.EnhanceMagnet: return (ImageNo.EnhanceMagnet);

            case InventoryItemType.CoinSack: return (ImageNo.Coin);

        }
        // No character has a case above, so every character, DaemonBear included, gets None from
        // this method.
        return (ImageNo.None);
    }

    /// <summary>
    /// Image id of the Japanese text label for an item. It covers every type named in this class
    /// except CoinSack, which falls through to None.
    /// </summary>
    public static ImageNo GetTxtJpImageNo(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.CharacterPenguin: return (ImageNo.TxtJp_CharacterPenguin);
            case InventoryItemType.CharacterSeal: return (ImageNo.TxtJp_CharacterSeal);
            case InventoryItemType.CharacterTurtle: return (ImageNo.TxtJp_CharacterTurtle);
            case InventoryItemType.CharacterEskimo: return (ImageNo.TxtJp_CharacterEskimo);
            case InventoryItemType.CharacterPirate: return (ImageNo.TxtJp_CharacterPirate);
            case InventoryItemType.CharacterWolf: return (ImageNo.TxtJp_CharacterWolf);
            case InventoryItemType.CharacterMammoth: return (ImageNo.TxtJp_CharacterMammoth);
            case InventoryItemType.CharacterGhost: return (ImageNo.TxtJp_CharacterGhost);
            case InventoryItemType.CharacterZombie: return (ImageNo.TxtJp_CharacterZombie);
            case InventoryItemType.CharacterWhiteBear: return (ImageNo.TxtJp_CharacterWhiteBear);

            case InventoryItemType.PowerupBomber: return (ImageNo.TxtJp_PowerupBomber);
            case InventoryItemType.PowerupBat: return (ImageNo.TxtJp_PowerupBat);
            case InventoryItemType.PowerupHammer: return (ImageNo.TxtJp_PowerupHammer);
            case InventoryItemType.PowerupIce: return (ImageNo.TxtJp_PowerupIce);
            case InventoryItemType.PowerupDrill: return (ImageNo.TxtJp_PowerupDrill);
            case InventoryItemType.PowerupMine: return (ImageNo.TxtJp_PowerupMine);
            case InventoryItemType.PowerupCannon: return (ImageNo.TxtJp_PowerupCannon);
            case InventoryItemType.PowerupGlove: return (ImageNo.TxtJp_PowerupGlove);
            case InventoryItemType.PowerupWing: return (ImageNo.TxtJp_PowerupWing);
            case InventoryItemType.PowerupTornado: return (ImageNo.TxtJp_PowerupTornado);
            case InventoryItemType.PowerupAttack: return (ImageNo.TxtJp_PowerupAttack);
            case InventoryItemType.PowerupDefense: return (ImageNo.TxtJp_PowerupDefense);
            case InventoryItemType.PowerupCoinRed: return (ImageNo.TxtJp_PowerupCoinRed);
            case InventoryItemType.PowerupCoinBlue: return (ImageNo.TxtJp_PowerupCoinBlue);

            case InventoryItemType.SmashSuperBomber: return (ImageNo.TxtJp_SmashSuperBomber);
            case InventoryItemType.SmashSuperBat: return (ImageNo.TxtJp_SmashSuperBat);
            case InventoryItemType.SmashSuperHammer: return (ImageNo.TxtJp_SmashSuperHammer);
            case InventoryItemType.SmashSuperIce: return (ImageNo.TxtJp_SmashSuperIce);
            case InventoryItemType.SmashSuperDrill: return (ImageNo.TxtJp_SmashSuperDrill);
            case InventoryItemType.SmashSuperMine: return (ImageNo.TxtJp_SmashSuperMine);
            case InventoryItemType.SmashSuperCannon: return (ImageNo.TxtJp_SmashSuperCannon);
            case InventoryItemType.SmashSuperGlove: return (ImageNo.TxtJp_SmashSuperGlove);
            case InventoryItemType.SmashSuperWing: return (ImageNo.TxtJp_SmashSuperWing);
            case InventoryItemType.SmashSuperTornado: return (ImageNo.TxtJp_SmashSuperTornado);

            case InventoryItemType.RecoveryHeart: return (ImageNo.TxtJp_RecoveryHeart);
            case InventoryItemType.RecoveryFish: return (ImageNo.TxtJp_RecoveryFish);
            case InventoryItemType.EnhanceStrongDrink: return (ImageNo.TxtJp_EnhanceStrongDrink);
            case InventoryItemType.EnhanceSuperCapsule: return (ImageNo.TxtJp_EnhanceSuperCapsule);
            case InventoryItemType.EnhanceMagnet: return (ImageNo.TxtJp_EnhanceMagnet);

            case InventoryItemType.CharacterDaemonBear: return (ImageNo.TxtJp_CharacterDaemonBear);
        }
        return (ImageNo.None);
    }

    /// <summary>
    /// Image id of the English text label, using the same case set as GetTxtJpImageNo with TxtEn_
    /// members; adding an item means adding it to both methods.
    /// </summary>
    public static ImageNo GetTxtEnImageNo(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.CharacterPenguin: return (ImageNo.TxtEn_CharacterPenguin);
            case InventoryItemType.CharacterSeal: return (ImageNo.TxtEn_CharacterSeal);
            case InventoryItemType.CharacterTurtle: return (ImageNo.TxtEn_CharacterTurtle);
            case InventoryItemType.CharacterEskimo: return (ImageNo.TxtEn_CharacterEskimo);
            case InventoryItemType.CharacterPirate: return (ImageNo.TxtEn_CharacterPirate);
            case InventoryItemType.CharacterWolf: return (ImageNo.TxtEn_CharacterWolf);
            case InventoryItemType.CharacterMammoth: return (ImageNo.TxtEn_CharacterMammoth);
            case InventoryItemType.CharacterGhost: return (ImageNo.TxtEn_CharacterGhost);
            case InventoryItemType.CharacterZombie: return (ImageNo.TxtEn_CharacterZombie);
            case InventoryItemType.CharacterWhiteBear: return (ImageNo.TxtEn_CharacterWhiteBear);

            case InventoryItemType.PowerupBomber: return (ImageNo.TxtEn_PowerupBomber);
            case InventoryItemType.PowerupBat: return (ImageNo.TxtEn_PowerupBat);
            case InventoryItemType.PowerupHammer: return (ImageNo.TxtEn_PowerupHammer);
            case InventoryItemType.PowerupIce: return (ImageNo.TxtEn_PowerupIce);
            case InventoryItemType.PowerupDrill: return (ImageNo.TxtEn_PowerupDrill);
            case InventoryItemType.PowerupMine: return (ImageNo.TxtEn_PowerupMine);
            case InventoryItemType.PowerupCannon: return (ImageNo.TxtEn_PowerupCannon);
            case InventoryItemType.PowerupGlove: return (ImageNo.TxtEn_PowerupGlove);
            case InventoryItemType.PowerupWing: return (ImageNo.TxtEn_PowerupWing);
            case InventoryItemType.PowerupTornado: return (ImageNo.TxtEn_PowerupTornado);
            case InventoryItemType.PowerupAttack: return (ImageNo.TxtEn_PowerupAttack);
            case InventoryItemType.PowerupDefense: return (ImageNo.TxtEn_PowerupDefense);
            case InventoryItemType.PowerupCoinRed: return (ImageNo.TxtEn_PowerupCoinRed);
            case InventoryItemType.PowerupCoinBlue: return (ImageNo.TxtEn_PowerupCoinBlue);

            case InventoryItemType.SmashSuperBomber: return (ImageNo.TxtEn_SmashSuperBomber);
            case InventoryItemType.SmashSuperBat: return (ImageNo.TxtEn_SmashSuperBat);
            case InventoryItemType.SmashSuperHammer: return (ImageNo.TxtEn_SmashSuperHammer);
            case InventoryItemType.SmashSuperIce: return (ImageNo.TxtEn_SmashSuperIce);
            case InventoryItemType.SmashSuperDrill: return (ImageNo.TxtEn_SmashSuperDrill);
            case InventoryItemType.SmashSuperMine: return (ImageNo.TxtEn_SmashSuperMine);
            case InventoryItemType.SmashSuperCannon: return (ImageNo.TxtEn_SmashSuperCannon);
            case InventoryItemType.SmashSuperGlove: return (ImageNo.TxtEn_SmashSuperGlove);
            case InventoryItemType.SmashSuperWing: return (ImageNo.TxtEn_SmashSuperWing);
            case InventoryItemType.SmashSuperTornado: return (ImageNo.TxtEn_SmashSuperTornado);

            case InventoryItemType.RecoveryHeart: return (ImageNo.TxtEn_RecoveryHeart);
            case InventoryItemType.RecoveryFish: return (ImageNo.TxtEn_RecoveryFish);
            case InventoryItemType.EnhanceStrongDrink: return (ImageNo.TxtEn_EnhanceStrongDrink);
            case InventoryItemType.EnhanceSuperCapsule: return (ImageNo.TxtEn_EnhanceSuperCapsule);
            case InventoryItemType.EnhanceMagnet: return (ImageNo.TxtEn_EnhanceMagnet);

            case InventoryItemType.CharacterDaemonBear: return (ImageNo.TxtEn_CharacterDaemonBear);
        }
        return (ImageNo.None);
    }

    /// <summary>
    /// 3D model for items that appear as objects: super smash items, recovery and enhance items,
    /// and the coin sack. Plain powerups and characters have no case here and return None. Some
    /// super items reuse the ordinary weapon model, e.g. SmashSuperBomber gives Bomber, while
    /// others have their own model, e.g. SmashSuperBat gives SuperBat.
    /// </summary>
    public static ModelType GetModelType(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: return (ModelType.Bomber);
            case InventoryItemType.SmashSuperBat: return (ModelType.SuperBat);
            case InventoryItemType.SmashSuperHammer: return (ModelType.Hammer);
            case InventoryItemType.SmashSuperIce: return (ModelType.SuperIce);
            case InventoryItemType.SmashSuperDrill: return (ModelType.Drill);
            case InventoryItemType.SmashSuperMine: return (ModelType.Mine);
            case InventoryItemType.SmashSuperCannon: return (ModelType.SuperCannon);
            case InventoryItemType.SmashSuperGlove: return (ModelType.Glove);
            case InventoryItemType.SmashSuperWing: return (ModelType.SuperWing);
            case InventoryItemType.SmashSuperTornado: return (ModelType.Tornado);

            case InventoryItemType.RecoveryHeart: return (ModelType.Heart);
            case InventoryItemType.RecoveryFish: return (ModelType.Fish);
            case InventoryItemType.EnhanceStrongDrink: return (ModelType.Drink);
            case InventoryItemType.EnhanceSuperCapsule: return (ModelType.Capsule);
            case InventoryItemType.EnhanceMagnet: return (ModelType.Magnet);

            case InventoryItemType.CoinSack: return (ModelType.CoinSack);
        }
        return (ModelType.None);
    }

    /// <summary>
    /// Material for super smash items only. SmashSuperIce and SmashSuperTornado have no case, so
    /// they and every non-smash type get None.
    /// </summary>
    public static MaterialType GetMaterialType(this InventoryItemType type)
    {
        switch (type)
        {
            case InventoryItemType.SmashSuperBomber: return (MaterialType.SuperBomber);
            case InventoryItemType.SmashSuperBat: return (MaterialType.SuperBat);
            case InventoryItemType.SmashSuperHammer: return (MaterialType.SuperHammer);
            case InventoryItemType.SmashSuperDrill: return (MaterialType.SuperDrill);
            case InventoryItemType.SmashSuperCannon: return (MaterialType.SuperCannon);
            case InventoryItemType.SmashSuperGlove: return (MaterialType.SuperGlove);
            case InventoryItemType.SmashSuperWing: return (MaterialType.SuperWing);
            case InventoryItemType.SmashSuperMine: return (MaterialType.SuperMine);

        }
        return (MaterialType.None);
    }

    #endregion
}
