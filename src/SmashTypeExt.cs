/*
 * Holds the tuning tables for smash types and exposes them as SmashType extension methods. Damage,
 * stiff time, score and drain first pick a table by the current edition, Suv or Sns, then by grade
 * where the table has one; force depends on the grade alone. Any type or grade without an entry
 * falls through to 0, so a new SmashType value gets zero damage, force, stiff time and score until
 * it is added to each switch. The edition is read on every call, so a change takes effect on the
 * next lookup.
 */
using UnityEngine;

public static class SmashTypeExt
{
	/// <summary>
	/// Suv damage has one table used at both grades.
	/// </summary>
	public const float SuvHpDamageWing = 1f;
	public const float SuvHpDamageBomber = 20f;
	public const float SuvHpDamageMine = 25f;
	public const float SuvHpDamageIce = 16f;
	public const float SuvHpDamageCannon = 18f;
	public const float SuvHpDamageDrill = 25f;
	public const float SuvHpDamageHammer = 20f;
	/// <summary>
	/// Tornado values are small in every table: 0.2 damage and 0.2 s stiff time per hit, force 2,
	/// score 10.
	/// </summary>
	public const float SuvHpDamageTornado = 0.2f;
	public const float SuvHpDamageBat = 16f;
	public const float SuvHpDamageGlove = 18f;
	public const float SuvHpDamageHeadbutt = 20f;
	public const float SuvHpDamageTalon = 10f;
	/// <summary>
	/// FootStep deals 0 damage in both editions yet still has a 2 s stiff time and a force of 80.
	/// </summary>
	public const float SuvHpDamageFootStep = 0f;
	/// <summary>
	/// Hug has both a damage entry and a drain entry but a force of 0.
	/// </summary>
	public const float SuvHpDamageHug = 30f;
	public const float SuvHpDamageCrow = 40f;
	public const float SuvHpDamageHeadSliding = 20f;
	
	/// <summary>
	/// Sns Normal damage; several values differ from Suv, such as Mine at 75 against 25.
	/// </summary>
	public const float SnsHpDamageWing = 1f;
	public const float SnsHpDamageBomber = 20f;
	public const float SnsHpDamageMine = 75f;
	public const float SnsHpDamageIce = 35f;
	public const float SnsHpDamageCannon = 18f;
	public const float SnsHpDamageDrill = 35f;
	public const float SnsHpDamageHammer = 40f;
	public const float SnsHpDamageTornado = 0.2f;
	public const float SnsHpDamageBat = 16f;
	public const float SnsHpDamageGlove = 45f;
	public const float SnsHpDamageHeadbutt = 30f;
	public const float SnsHpDamageTalon = 15f;
	public const float SnsHpDamageFootStep = 0f;
	public const float SnsHpDamageHug = 45f;
	public const float SnsHpDamageCrow = 60f;
	public const float SnsHpDamageHeadSliding = 30f;
	/// <summary>
	/// Super entries exist for ten types only, each exactly twice its Normal value, e.g. Hammer 40
	/// to 80.
	/// </summary>
	public const float SnsHpDamageSuperWing = 2f;
	public const float SnsHpDamageSuperBomber = 40f;
	public const float SnsHpDamageSuperMine = 150f;
	public const float SnsHpDamageSuperIce = 70f;
	public const float SnsHpDamageSuperCannon = 36f;
	public const float SnsHpDamageSuperDrill = 70f;
	public const float SnsHpDamageSuperHammer = 80f;
	public const float SnsHpDamageSuperTornado = 0.4f;
	public const float SnsHpDamageSuperBat = 32f;
	public const float SnsHpDamageSuperGlove = 90f;
	
	/// <summary>
	/// Drain covers only Hug and Howling, with one table per edition and no grade split.
	/// </summary>
	public const float SuvHpDrainHug = 10f;
	public const float SuvHpDrainHowling = 30f;
	
	public const float SnsHpDrainHug = 20f;
	public const float SnsHpDrainHowling = 20f;
	
	/// <summary>
	/// Suv has no Super stiff times, so GetStiffTime returns 0 for any Super smash under Suv.
	/// </summary>
	public const float SuvStiffTimeWing = 0.3f;
	public const float SuvStiffTimeBomber = 1.5f;
	public const float SuvStiffTimeMine = 1.5f;
	public const float SuvStiffTimeIce = 1.5f;
	public const float SuvStiffTimeCannon = 0.5f;
	public const float SuvStiffTimeDrill = 0.5f;
	public const float SuvStiffTimeHammer = 1.5f;
	public const float SuvStiffTimeTornado = 0.2f;
	public const float SuvStiffTimeBat = 0.8f;
	public const float SuvStiffTimeGlove = 0.5f;
	public const float SuvStiffTimeHeadbutt = 2.0f;
	public const float SuvStiffTimeTalon = 1.0f;
	public const float SuvStiffTimeFootStep = 2.0f;
	public const float SuvStiffTimeCrow = 2.0f;
	public const float SuvStiffTimeHeadSliding = 0.5f;
	
	public const float SnsStiffTimeWing = 0.3f;
	public const float SnsStiffTimeBomber = 1.5f;
	public const float SnsStiffTimeMine = 1.5f;
	public const float SnsStiffTimeIce = 0f;
	public const float SnsStiffTimeCannon = 0.5f;
	public const float SnsStiffTimeDrill = 0.5f;
	public const float SnsStiffTimeHammer = 1.5f;
	public const float SnsStiffTimeTornado = 0.2f;
	public const float SnsStiffTimeBat = 0.8f;
	public const float SnsStiffTimeGlove = 0.5f;
	public const float SnsStiffTimeHeadbutt = 2.0f;
	public const float SnsStiffTimeTalon = 1.0f;
	public const float SnsStiffTimeFootStep = 2.0f;
	public const float SnsStiffTimeCrow = 2.0f;
	public const float SnsStiffTimeHeadSliding = 0.5f;
	/// <summary>
	/// Each Super stiff time doubles its Normal one except Ice, which goes from 0 to 1.0; they are
	/// read only under an edition other than Suv.
	/// </summary>
	public const float SnsStiffTimeSuperWing = 0.6f;
	public const float SnsStiffTimeSuperBomber = 3.0f;
	public const float SnsStiffTimeSuperMine = 3.0f;
	public const float SnsStiffTimeSuperIce = 1.0f;
	public const float SnsStiffTimeSuperCannon = 1.0f;
	public const float SnsStiffTimeSuperDrill = 1.0f;
	public const float SnsStiffTimeSuperHammer = 3.0f;
	public const float SnsStiffTimeSuperTornado = 0.4f;
	public const float SnsStiffTimeSuperBat = 1.6f;
	public const float SnsStiffTimeSuperGlove = 1.0f;
	
	/// <summary>
	/// Forces are shared by both editions; each Super force doubles its Normal one, e.g. Hammer 500
	/// to 1000.
	/// </summary>
	public const float ForceBat = 320f;
	public const float ForceBomber = 230f;
	public const float ForceCannon = 450f;
	public const float ForceDrill = 400f;
	public const float ForceGlove = 420f;
	public const float ForceHammer = 500f;
	/// <summary>
	/// Ice is listed with 0 at both grades, the same value an unlisted type gets.
	/// </summary>
	public const float ForceIce = 0f;
	public const float ForceMine = 220f;
	public const float ForceTornado = 2f;
	public const float ForceWing = 18f;
	public const float ForceCrow = 100f;
	public const float ForceFootStep = 80f;
	public const float ForceTalon = 50f;
	public const float ForceHeadbutt = 40f;
	public const float ForceHug = 0f;
	public const float ForceHeadSliding = 250f;
	public const float ForceSuperBat = 640f;
	public const float ForceSuperBomber	= 460f;
	public const float ForceSuperCannon	= 900f;
	public const float ForceSuperDrill = 800f;
	public const float ForceSuperGlove = 840f;
	public const float ForceSuperHammer = 1000f;
	public const float ForceSuperIce = 0f;
	public const float ForceSuperMine = 440f;
	public const float ForceSuperTornado = 4f;
	public const float ForceSuperWing = 36f;
	
	/// <summary>
	/// Scores exist only for Suv; GetScore returns 0 under any other edition.
	/// </summary>
	public const int SuvScoreBat = 500;
	public const int SuvScoreBomber	= 400;
	public const int SuvScoreCannon	= 300;
	public const int SuvScoreDrill = 400;
	public const int SuvScoreGlove = 500;
	public const int SuvScoreHammer = 100;
	public const int SuvScoreIce = 400;
	public const int SuvScoreMine = 500;
	public const int SuvScoreTornado = 10;
	public const int SuvScoreWing = 10;
	public const int SuvScoreAttack = 100;
	
	/// <summary>
	/// True only for Bomber, Ice and Fish; Mine and every other type give false.
	/// </summary>
	public static bool IsThrowSmash(this SmashType smashType)
	{
		switch(smashType)
		{
		case SmashType.Bomber:
		case SmashType.Ice:
		// Fish has no entry in the damage, force, stiff time, drain or score tables, so those
		// lookups return 0 for it.
		case SmashType.Fish:
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Suv returns its single value at any grade while Sns picks the Normal or Super table; another
	/// edition, or a grade other than Normal or Super, returns 0. For example Glove deals 18 under
	/// Suv at either grade, 45 or 90 under Sns.
	/// </summary>
	public static float GetDamage(this SmashType smashType, SmashGrade smashGrade)
	{
		Edition edition = Gm.ctrl.GetEdition();
		if(edition == Edition.Suv)
		{
			switch(smashType)
			{
			case SmashType.Wing:	return SuvHpDamageWing;
			case SmashType.Bomber:	return SuvHpDamageBomber;
			case SmashType.Mine:	return SuvHpDamageMine;
			case SmashType.Ice:		return SuvHpDamageIce;
			case SmashType.Cannon:	return SuvHpDamageCannon;
			case SmashType.Drill:	return SuvHpDamageDrill;
			case SmashType.Hammer:	return SuvHpDamageHammer;
			case SmashType.Tornado:	return SuvHpDamageTornado;
			case SmashType.Bat:		return SuvHpDamageBat;
			case SmashType.Glove:	return SuvHpDamageGlove;
			case SmashType.Hug:		return SuvHpDamageHug;
			case SmashType.Headbutt:	return SuvHpDamageHeadbutt;
			case SmashType.Crow:	return SuvHpDamageCrow;
			case SmashType.Talon:	return SuvHpDamageTalon;
			case SmashType.FootStep:	return SuvHpDamageFootStep;
			case SmashType.HeadSliding:	return SuvHpDamageHeadSliding;
			}
		}
		else if(edition == Edition.Sns)
		{
			if(smashGrade == SmashGrade.Normal)
			{
				switch(smashType)
				{
				case SmashType.Wing:	return SnsHpDamageWing;
				case SmashType.Bomber:	return SnsHpDamageBomber;
				case SmashType.Mine:	return SnsHpDamageMine;
				case SmashType.Ice:		return SnsHpDamageIce;
				case SmashType.Cannon:	return SnsHpDamageCannon;
				case SmashType.Drill:	return SnsHpDamageDrill;
				case SmashType.Hammer:	return SnsHpDamageHammer;
				case SmashType.Tornado:	return SnsHpDamageTornado;
				case SmashType.Bat:		return SnsHpDamageBat;
				case SmashType.Glove:	return SnsHpDamageGlove;
				case SmashType.Hug:		return SnsHpDamageHug;
				case SmashType.Headbutt:	return SnsHpDamageHeadbutt;
				case SmashType.Crow:	return SnsHpDamageCrow;
				case SmashType.Talon:	return SnsHpDamageTalon;
				case SmashType.FootStep:	return SnsHpDamageFootStep;
				case SmashType.HeadSliding:	return SnsHpDamageHeadSliding;
				}
			}
			else if(smashGrade == SmashGrade.Super)
			{
				// The Super table lacks Hug, Headbutt, Crow, Talon, FootStep and HeadSliding, so
				// those deal 0 at Super grade.
				switch(smashType)
				{
				case SmashType.Wing:	return SnsHpDamageSuperWing;
				case SmashType.Bomber:	return SnsHpDamageSuperBomber;
				case SmashType.Mine:	return SnsHpDamageSuperMine;
				case SmashType.Ice:		return SnsHpDamageSuperIce;
				case SmashType.Cannon:	return SnsHpDamageSuperCannon;
				case SmashType.Drill:	return SnsHpDamageSuperDrill;
				case SmashType.Hammer:	return SnsHpDamageSuperHammer;
				case SmashType.Tornado:	return SnsHpDamageSuperTornado;
				case SmashType.Bat:		return SnsHpDamageSuperBat;
				case SmashType.Glove:	return SnsHpDamageSuperGlove;
				}
			}
		}
		return 0f;
	}
	
	/// <summary>
	/// Any edition other than Suv takes the Sns values, unlike GetDamage, which returns 0 for an
	/// edition that is neither; types other than Hug and Howling return 0.
	/// </summary>
	public static float GetDrainDamage(this SmashType smashType)
	{
		Edition edition = Gm.ctrl.GetEdition();
		if(edition == Edition.Suv)
		{
			switch(smashType)
			{
			case SmashType.Hug:			return SuvHpDrainHug;
			case SmashType.Howling:		return SuvHpDrainHowling;
			}
		}
		else
		{
			switch(smashType)
			{
			case SmashType.Hug:			return SnsHpDrainHug;
			case SmashType.Howling:		return SnsHpDrainHowling;
			}
		}
		return 0f;
	}
	
	public static float GetForce(this SmashType smashType, SmashGrade smashGrade)
	{
		// Starts at 0 so a type missing from the chosen switch, or a grade other than Normal and
		// Super, returns no force; Crow, for one, has force 100 at Normal and 0 at Super.
		float force = 0f;
		
		if(smashGrade == SmashGrade.Normal)
		{
			switch(smashType)
			{
			case SmashType.Bat:		force = ForceBat;		break;
			case SmashType.Bomber:	force = ForceBomber;	break;
			case SmashType.Cannon:	force = ForceCannon;	break;
			case SmashType.Drill:	force = ForceDrill;		break;
			case SmashType.Glove:	force = ForceGlove;		break;
			case SmashType.Hammer:	force = ForceHammer;	break;
			case SmashType.Ice:		force = ForceIce;		break;
			case SmashType.Mine:	force = ForceMine;		break;
			case SmashType.Tornado:	force = ForceTornado;	break;
			case SmashType.Wing:	force = ForceWing;		break;
			case SmashType.Crow:	force = ForceCrow;		break;
			case SmashType.FootStep:	force = ForceFootStep;		break;
			case SmashType.Talon:	force = ForceTalon;		break;
			case SmashType.Headbutt:	force = ForceHeadbutt;		break;
			case SmashType.Hug:		force = ForceHug;		break;
			case SmashType.HeadSliding:	force = ForceHeadSliding;		break;
			}
		}
		else if(smashGrade == SmashGrade.Super)
		{
			switch(smashType)
			{
			case SmashType.Bat:		force = ForceSuperBat;		break;
			case SmashType.Bomber:	force = ForceSuperBomber;	break;
			case SmashType.Cannon:	force = ForceSuperCannon;	break;
			case SmashType.Drill:	force = ForceSuperDrill;	break;
			case SmashType.Glove:	force = ForceSuperGlove;	break;
			case SmashType.Hammer:	force = ForceSuperHammer;	break;
			case SmashType.Ice:		force = ForceSuperIce;		break;
			case SmashType.Mine:	force = ForceSuperMine;		break;
			case SmashType.Tornado:	force = ForceSuperTornado;	break;
			case SmashType.Wing:	force = ForceSuperWing;		break;
			}
		}
		return force;
	}
	
	/// <summary>
	/// The Suv branch checks only Normal, and every edition other than Suv uses the Sns tables; a
	/// Super Bat thus gets 1.6 under Sns and 0 under Suv.
	/// </summary>
	public static float GetStiffTime(this SmashType smashType, SmashGrade smashGrade)
	{
		Edition edition = Gm.ctrl.GetEdition();
		if(edition == Edition.Suv)
		{
			if(smashGrade == SmashGrade.Normal)
			{
				// Hug and Howling have no stiff time entry, so both get 0 at any grade.
				switch(smashType)
				{
				case SmashType.Wing:		return SuvStiffTimeWing;
				case SmashType.Bomber:		return SuvStiffTimeBomber;
				case SmashType.Mine:		return SuvStiffTimeMine;
				case SmashType.Ice:			return SuvStiffTimeIce;
				case SmashType.Cannon:		return SuvStiffTimeCannon;
				case SmashType.Drill:		return SuvStiffTimeDrill;
				case SmashType.Hammer:		return SuvStiffTimeHammer;
				case SmashType.Tornado:		return SuvStiffTimeTornado;
				case SmashType.Bat:			return SuvStiffTimeBat;
				case SmashType.Glove:		return SuvStiffTimeGlove;
				case SmashType.Headbutt:	return SuvStiffTimeHeadbutt;
				case SmashType.Crow:		return SuvStiffTimeCrow;
				case SmashType.Talon:		return SuvStiffTimeTalon;
				case SmashType.FootStep:	return SuvStiffTimeFootStep;
				case SmashType.HeadSliding:	return SuvStiffTimeHeadSliding;
				}
			}
		}
		else
		{
			if(smashGrade == SmashGrade.Normal)
			{
				switch(smashType)
				{
				case SmashType.Wing:		return SnsStiffTimeWing;
				case SmashType.Bomber:		return SnsStiffTimeBomber;
				case SmashType.Mine:		return SnsStiffTimeMine;
				// Sns Normal Ice gives 0 stiff time, while Suv Normal Ice gives 1.5.
				case SmashType.Ice:			return SnsStiffTimeIce;
				case SmashType.Cannon:		return SnsStiffTimeCannon;
				case SmashType.Drill:		return SnsStiffTimeDrill;
				case SmashType.Hammer:		return SnsStiffTimeHammer;
				case SmashType.Tornado:		return SnsStiffTimeTornado;
				case SmashType.Bat:			return SnsStiffTimeBat;
				case SmashType.Glove:		return SnsStiffTimeGlove;
				case SmashType.Headbutt:	return SnsStiffTimeHeadbutt;
				case SmashType.Crow:		return SnsStiffTimeCrow;
				case SmashType.Talon:		return SnsStiffTimeTalon;
				case SmashType.FootStep:	return SnsStiffTimeFootStep;
				case SmashType.HeadSliding:	return SnsStiffTimeHeadSliding;
				}
			}
			else if(smashGrade == SmashGrade.Super)
			{
				switch(smashType)
				{
				case SmashType.Wing:		return SnsStiffTimeSuperWing;
				case SmashType.Bomber:		return SnsStiffTimeSuperBomber;
				case SmashType.Mine:		return SnsStiffTimeSuperMine;
				case SmashType.Ice:			return SnsStiffTimeSuperIce;
				case SmashType.Cannon:		return SnsStiffTimeSuperCannon;
				case SmashType.Drill:		return SnsStiffTimeSuperDrill;
				case SmashType.Hammer:		return SnsStiffTimeSuperHammer;
				case SmashType.Tornado:		return SnsStiffTimeSuperTornado;
				case SmashType.Bat:			return SnsStiffTimeSuperBat;
				case SmashType.Glove:		return SnsStiffTimeSuperGlove;
				}
			}
		}
		return 0f;
	}
	
	/// <summary>
	/// Only Suv has scores: Bat, Glove and Mine give 500, Attack 100, and unlisted types such as
	/// Hug or Crow fall through to 0.
	/// </summary>
	public static int GetScore(this SmashType smashType)
	{
		Edition edition = Gm.ctrl.GetEdition();
		if(edition == Edition.Suv)
		{
			switch(smashType)
			{
			case SmashType.Wing:	return SuvScoreWing;
			case SmashType.Bomber:	return SuvScoreBomber;
			case SmashType.Mine:	return SuvScoreMine;
			case SmashType.Ice:		return SuvScoreIce;
			case SmashType.Cannon:	return SuvScoreCannon;
			case SmashType.Drill:	return SuvScoreDrill;
			case SmashType.Hammer:	return SuvScoreHammer;
			case SmashType.Tornado:	return SuvScoreTornado;
			case SmashType.Bat:		return SuvScoreBat;
			case SmashType.Glove:	return SuvScoreGlove;
			// Attack appears only in the score table; the damage, force and stiff time lookups
			// return 0 for it.
			case SmashType.Attack:	return SuvScoreAttack;
			}
		}
		return 0;
	}
}
