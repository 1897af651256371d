/// <summary>
/// フラリーイベント拡張クラス
/// </summary>
public static class FlurryEventExt
{
    /// <summary>
    /// Returns the fixed upper-case name string for a FlurryEvent value through a single switch;
    /// values with no case fall through to the end.
    /// </summary>
    public static string GetName(this FlurryEvent no)
    {
        switch (no)
        {
            case FlurryEvent.TutorialStart: return "TUTORIAL_START";
            case FlurryEvent.TutorialEnd  : return "TUTORIAL_END";

            // Button events: the item button's string is PUSH_ITEM, without the BUTTON part its
            // enum name carries, so copy strings exactly when matching.
            case FlurryEvent.PushButtonStore: return "PUSH_BUTTON_STORE";
            case FlurryEvent.PushButtonItem : return "PUSH_ITEM";

            // Power-up purchase names are BUY_POWERUP_ plus an item word, which is not always the
            // enum word: Bomber maps to BOMB and Mine to LANDMINE.
            case FlurryEvent.BuyPowerupBomber:  return "BUY_POWERUP_BOMB";
            case FlurryEvent.BuyPowerupBat:     return "BUY_POWERUP_BAT";
            case FlurryEvent.BuyPowerupHammer:  return "BUY_POWERUP_HAMMER";
            case FlurryEvent.BuyPowerupIce:     return "BUY_POWERUP_ICE";
            case FlurryEvent.BuyPowerupDrill:   return "BUY_POWERUP_DRILL";
            case FlurryEvent.BuyPowerupMine:    return "BUY_POWERUP_LANDMINE";
            case FlurryEvent.BuyPowerupCannon:  return "BUY_POWERUP_CANNON";
			case FlurryEvent.BuyPowerupGlove:   return "BUY_POWERUP_GLOVE";
			case FlurryEvent.BuyPowerupWing:    return "BUY_POWERUP_WING";
			case FlurryEvent.BuyPowerupTornado: return "BUY_POWERUP_TORNADO";
            case FlurryEvent.BuyPowerupAttack:  return "BUY_POWERUP_ATTACK";
            case FlurryEvent.BuyPowerupDefense: return "BUY_POWERUP_DEFENSE";

            // The fish purchase uses BUY_FISH, without the recovery part of its enum name.
            case FlurryEvent.BuyRecoveryFish: return "BUY_FISH";

            // Every character string shares the prefix CHARCTER_ exactly as spelt here; the two
            // bears use the short forms WBEAR and DBEAR.
            case FlurryEvent.CharacterPenguin:   return "CHARCTER_PENGUIN";
            case FlurryEvent.CharacterSeal:      return "CHARCTER_SEAL";
            case FlurryEvent.CharacterTurtle:    return "CHARCTER_TURTLE";
            case FlurryEvent.CharacterIceGirl:   return "CHARCTER_ICEGIRL";
            case FlurryEvent.CharacterPirate:    return "CHARCTER_PIRATE";
            case FlurryEvent.CharacterGhost:     return "CHARCTER_GHOST";
            case FlurryEvent.CharacterWolf:      return "CHARCTER_WOLF";
            case FlurryEvent.CharacterZombie:    return "CHARCTER_ZOMBIE";
            case FlurryEvent.CharacterMammoth:   return "CHARCTER_MAMMOTH";
            case FlurryEvent.CharacterWhiteBear: return "CHARCTER_WBEAR";
            case FlurryEvent.CharacterDaemonBear: return "CHARCTER_DBEAR";

            // Stage events exist only for every fifth stage, 5 through 25; other stage numbers
            // have no event here.
            case FlurryEvent.Stage_05: return "STAGE_05";
            case FlurryEvent.Stage_10: return "STAGE_10";
            case FlurryEvent.Stage_15: return "STAGE_15";
            case FlurryEvent.Stage_20: return "STAGE_20";
            case FlurryEvent.Stage_25: return "STAGE_25";

            // Equip names drop the Super part of the enum name and reuse BOMB and LANDMINE, as the
            // purchase names do.
            case FlurryEvent.EquipSuperBomber:  return "EQUIP_BOMB";
            case FlurryEvent.EquipSuperBat:     return "EQUIP_BAT";
            case FlurryEvent.EquipSuperHammer:  return "EQUIP_HAMMER";
            case FlurryEvent.EquipSuperIce:     return "EQUIP_ICE";
            case FlurryEvent.EquipSuperDrill:   return "EQUIP_DRILL";
            case FlurryEvent.EquipSuperMine:    return "EQUIP_LANDMINE";
            case FlurryEvent.EquipSuperCannon:  return "EQUIP_CANNON";
			case FlurryEvent.EquipSuperGlove:   return "EQUIP_GLOVE";
			case FlurryEvent.EquipSuperWing:    return "EQUIP_WING";
			case FlurryEvent.EquipSuperTornado: return "EQUIP_TORNADO";

            // Enhancement equips keep their full words, such as STRONG_DRINK and SUPER_CAPSULE.
            case FlurryEvent.EquipStrongDrink:   return "EQUIP_STRONG_DRINK";
            case FlurryEvent.EquipSuperCapsule:  return "EQUIP_SUPER_CAPSULE";
            case FlurryEvent.EquipMagnet:        return "EQUIP_MAGNET";
            case FlurryEvent.EquipFish:          return "EQUIP_FISH";

            case FlurryEvent.UseHeart: return "USE_HEART";
        }

        // Any value without a case above gives null, so a caller that sends or compares the result
        // must handle a missing name.
        return null;
    }
}
