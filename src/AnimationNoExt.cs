/*
 * Converts an AnimationNo value into a fixed lowercase name string through a single switch, with
 * one string per listed value; any value without a case yields null.
 */
using UnityEngine;

public static class AnimationNoExt
{
	public static string ToStringExt( this AnimationNo no )
	{
		switch ( no ) {
		case AnimationNo.IdleHigh	: 	return "idle1";
		case AnimationNo.IdleMiddle	: 	return "idle2";
		case AnimationNo.IdleLow	: 	return "idle3";
		case AnimationNo.WalkHigh	: 	return "walk1";
		case AnimationNo.WalkMiddle	: 	return "walk2";
		case AnimationNo.WalkLow	: 	return "walk3";
		// DashHigh, DashMiddle and DashLow all give "dash", so the returned name cannot tell them
		// apart, unlike the idle and walk variants.
		case AnimationNo.DashHigh	: 	return "dash";
		case AnimationNo.DashMiddle	:	return "dash";
		case AnimationNo.DashLow	: 	return "dash";
		case AnimationNo.Damage		: 	return "damage";
		case AnimationNo.StandUp	: 	return "standup";
		case AnimationNo.Win		: 	return "win";
		case AnimationNo.Drown		: 	return "drown";
		case AnimationNo.Rolling	: 	return "rolling";
		case AnimationNo.Throw		: 	return "thlow";
		case AnimationNo.Punch		: 	return "punch";
		case AnimationNo.Wing		: 	return "wing";
		case AnimationNo.HipDrop	: 	return "hipdrop";
		case AnimationNo.Ennui		: 	return "ennui";
		case AnimationNo.Panic		: 	return "panic";
		case AnimationNo.Skill		: 	return "skill";
		case AnimationNo.Appeal		: 	return "apeal";
		case AnimationNo.Lose		: 	return "lose";
		case AnimationNo.Glad		: 	return "glad1";
		case AnimationNo.VeryGlad	: 	return "glad2";
		case AnimationNo.LevelUp	:	return "levelup";

		// Values with no case return null, so callers must check the result before using the
		// string.
		default:						return null;
		}
	}
}
