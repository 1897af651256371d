/*
 * Maps each AchevementSns value to a fixed integer ID through a single switch, returning 0 for any
 * value without a case, so callers can treat 0 as no ID.
 */
using UnityEngine;

public static class AchevementSnsExt
{
	/// <summary>
	/// 固有IDの取得
	/// </summary>
	public static int GetUniqueID(this AchevementSns no)
	{
		switch(no)
		{
		case AchevementSns.Skater:			return 1429;
		case AchevementSns.IceLover:		return 1430;
		case AchevementSns.IceResident:		return 1431;
		case AchevementSns.SkateMaster:		return 1432;
		case AchevementSns.BomberMaster:	return 1433;
		case AchevementSns.BatMaster:		return 1434;
		case AchevementSns.IceMaster:		return 1435;
		case AchevementSns.GloveMaster:		return 1436;
		case AchevementSns.CannonMaster:	return 1437;
		case AchevementSns.WingMaster:		return 1438;
		case AchevementSns.MineMaster:		return 1439;
		case AchevementSns.DrillMaster:		return 1440;
		case AchevementSns.HammerMaster:	return 1441;
		case AchevementSns.TornadoMaster:	return 1442;
		}
		// Reached by any value other than the fourteen listed above.
		return 0;
	}
}
