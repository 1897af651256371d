/*
 * Translates one ItemBoxType into the narrower enums for smash, drink and capsule effects, and
 * into the ModelType for its model. Each method is a switch that returns that enum's None member
 * for any type outside its category, so each result can be tested against None on its own.
 */
using UnityEngine;

public static class ItemBoxTypeExt
{
	public static SmashType GetSmashType( this ItemBoxType type )
	{
		switch ( type ) {
		case ItemBoxType.Wing:		return SmashType.Wing;
		case ItemBoxType.Bomber:	return SmashType.Bomber;
		case ItemBoxType.Mine:		return SmashType.Mine;
		case ItemBoxType.Ice:		return SmashType.Ice;
		case ItemBoxType.Cannon:	return SmashType.Cannon;
		case ItemBoxType.Drill:		return SmashType.Drill;
		case ItemBoxType.Hammer:	return SmashType.Hammer;
		case ItemBoxType.Tornado:	return SmashType.Tornado;
		case ItemBoxType.Bat:		return SmashType.Bat;
		case ItemBoxType.Glove:		return SmashType.Glove;
		default:					return SmashType.None;
		}
	}
	
	public static DrinkType GetDrinkType( this ItemBoxType type )
	{
		switch ( type ) {
		case ItemBoxType.AttackDrink:	return DrinkType.AttackDrink;
		case ItemBoxType.DefenseDrink:	return DrinkType.DefenseDrink;
		case ItemBoxType.SpeedDrink:	return DrinkType.SpeedDrink;
		default:						return DrinkType.None;
		}
	}
	
	public static CapsuleType GetCapsuleType( this ItemBoxType type )
	{
		switch ( type ) {
		// Capsule is the only type with a capsule result, and it always maps to Big.
		case ItemBoxType.Capsule:	return CapsuleType.Big;

		default:					return CapsuleType.None;
		}
	}

	public static ModelType GetModelType( this ItemBoxType type )
	{
		switch ( type ) {
		case ItemBoxType.Bomber:			return ModelType.Bomber;
		case ItemBoxType.Bat:				return ModelType.Bat;
		case ItemBoxType.Hammer:			return ModelType.Hammer;
		case ItemBoxType.Ice:				return ModelType.Ice;
		case ItemBoxType.Drill:				return ModelType.Drill;
		case ItemBoxType.Mine:				return ModelType.Mine;
		case ItemBoxType.Cannon:			return ModelType.Cannon;
		case ItemBoxType.Glove:				return ModelType.Glove;
		// Wing maps to InBoxWing, not SuperWing, and the three drink types below share one Drink
		// model.
		case ItemBoxType.Wing:				return ModelType.InBoxWing;
		case ItemBoxType.Tornado:			return ModelType.Tornado;
		// Fish has a model but no smash, drink or capsule mapping; GetBody has no case for Fish,
		// Cannon or Tornado, so it returns null for their models.
		case ItemBoxType.Fish:				return ModelType.Fish;
		case ItemBoxType.AttackDrink:
		case ItemBoxType.DefenseDrink:
		case ItemBoxType.SpeedDrink:		return ModelType.Drink;
		case ItemBoxType.Capsule:			return ModelType.Capsule;
		default:							return ModelType.None;
		}
	}
}
