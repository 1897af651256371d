/*
 * Holds game-wide constants and small enum lookups that other code shares: level and experience
 * limits, the score cap, wait counts and timers, inventory paging, coin value bands, capsule scale
 * settings and the saved high-score key. The extension classes turn an IslandType, CoinType or
 * CharacterId into an ImageNo, a coin value, a texture name or an InventoryItemType. Most do this
 * through a switch, and one scans an enum. None of them keep state. Because the values are const,
 * each use has the value copied in at compile time, so a change takes effect only after the code
 * that uses it is rebuilt.
 */
using UnityEngine;

//+++-------------------------------------------
//+++ スクリプト名:SnsDef
//+++ 処理概要   :Snsオブジェクト用の定義値
//+++----------------------------------------
public static class SnsDef
{
	//!< データフォルダ
	public  const string      DataFolder 	= "DataSns/";
	
	//!< リンク
	public  const string      AppStoreURL	= "http://itunes.apple.com/app/idYOUR_APP_ID?mt=8";

	//!< レベルの上限と下限
	public  const int         LvMin = 1;
	public  const int         LvMax = 99;
	/// <summary>
	/// The table has 100 entries, indices 0 to 99, so any level from LvMin to LvMax can index it
	/// directly, and entry 0 holds 0. An array cannot be const, so it is static readonly, which
	/// fixes only the reference and not the elements.
	/// </summary>
	public  static readonly int[] ExMax =
		new int[]{ 0,33,36,40,45,50,55,60,66,73,80,87,94,102,111,120,129,138,148,159,170,
		       181,192,204,217,230,243,256,270,285,300,315,330,346,363,380,397,414,
		       432,451,470,489,508,528,549,570,591,612,634,657,680,703,726,750,775,
		       800,825,850,876,903,930,957,984,1012,1041,1070,1099,1128,1158,1189,1220,1251,
		       1282,1314,1347,1380,1413,1446,1480,1515,1550,1585,1620,1656,1693,1730,1767,1804,
		       1842,1881,1920,1959,1998,2038,2079,2120,2161,2202,2244,2287 };
	public  const int         ScoreMax = 99999999;
	public  const int 		  TutorialClearWaitCountMax = 150;
	public  const int         TutorialPageStart = (1);
	public  const int         TutorialPageEnd = (7);
	
	public  const int         ResultGameOverWaitCountMax = 150;
	public  const int         ResultTimeOverWaitCountMax = 150;
	public  const float       ResultGroundSinkStartTime = 1.0f;
	public  const float       ResultGroundSinkEndTime = 10.0f;

	public  const int 		  InventoryPageMin		= (1);
	public  const int		  InventoryPageMax		= (2);
	public  const int		  InventoryPageItemNum	= (8);

	public const int		  ProbabilityMax		= 10000;

	public const int EnemyLvMax		= 200;

	//+++ カーソルのスピード
	public  const int  CursorMoveSpeed = 90;

	//+++ 実績ボーダー
	public  const int         AchevementPlayNumSkater       = 100;
	public  const int         AchevementPlayNumIceLover     = 250;
	public  const int         AchevementPlayNumIceResident  = 500;
	public  const int         AchevementPlayNumSkateMaster  = 1000;
	public  const int         AchevementSmashMasterNum      = 50;

	//+++ トレジャーの値
	public const int TreasureGetMax = 3;
	public const int CoinMax		= (300);
	/// <summary>
	/// With CoinMax 300 and TreasureGetMax 3, integer division gives 100.
	/// </summary>
	public const int CoinRange		= (CoinMax / TreasureGetMax);

	//円の範囲で幅を持たせる
	public const int			RedCoinRangeMin	= (0);
	/// <summary>
	/// Multiplying before dividing keeps the integer result exact: 100 * 2 / 5 = 40, and minus 1
	/// gives 39, so red covers 0 to 39.
	/// </summary>
	public const int			RedCoinRangeMax	= (CoinRange * 2 / 5) - 1;
	public const int			BlueCoinRangeMin= (CoinRange * 2 / 5);
	/// <summary>
	/// Blue covers 40 to 79, since 100 * 4 / 5 = 80 and minus 1 gives 79. Values 80 to 99 fall in
	/// neither band.
	/// </summary>
	public const int			BlueCoinRangeMax= (CoinRange * 4 / 5) - 1;

	public const float		  CapsuleBigScaleMax		 = 0.8f;
	public const float		  CapsuleBigDurationTime	 = 8.0f;
	public const float		  CapsuleBigMulMass			 = 1.4f;

	public const float		  CapsuleSuperBigScaleMax		 = 1.5f;
	public const float		  CapsuleSuperBigDurationTime	 = 58.0f;
	public const float		  CapsuleSuperBigMulMass		 = 2.0f;

	//+++ クリア済みのステージは勝利時の時間
	public const float		VictoryTimeMax 	   = 10.0f;

	//+++ 新しい島へいく時間
	public const float		GoNextIslandTimeMax = 2.0f;

	//+++ PlayerPrefs用ハイスコアキー
	public  const string		 PrefHighScore = "HighScore";
}

public static class IslandTypeExt
{
	/// <summary>
	/// Maps each of the eight island shapes to its Japanese name image. Any other value gives
	/// ImageNo.None, so callers must handle that case.
	/// </summary>
	public static ImageNo GetNameJpImageNo(this IslandType type)
	{
		switch(type)
		{
		case IslandType.Circle:  return ImageNo.TxtJp_NameCircle;
		case IslandType.Heart:   return ImageNo.TxtJp_NameHeart;
		case IslandType.Donut:   return ImageNo.TxtJp_NameDonut;
		case IslandType.Star:    return ImageNo.TxtJp_NameStar;
		case IslandType.Clover:  return ImageNo.TxtJp_NameClover;
		case IslandType.Infinity:return ImageNo.TxtJp_NameInfinity;
		case IslandType.Diagram: return ImageNo.TxtJp_NameDiagram;
		case IslandType.Hole:    return ImageNo.TxtJp_NameHole;
		default: return ImageNo.None;
		}	
	}

	/// <summary>
	/// Uses the same eight cases as GetNameJpImageNo but returns English name images. A new island
	/// type needs a case in both methods, or it falls through to ImageNo.None.
	/// </summary>
	public static ImageNo GetNameEnImageNo(this IslandType type)
	{
		switch(type)
		{
		case IslandType.Circle:  return ImageNo.TxtEn_NameCircle;
		case IslandType.Heart:   return ImageNo.TxtEn_NameHeart;
		case IslandType.Donut:   return ImageNo.TxtEn_NameDonut;
		case IslandType.Star:    return ImageNo.TxtEn_NameStar;
		case IslandType.Clover:  return ImageNo.TxtEn_NameClover;
		case IslandType.Infinity:return ImageNo.TxtEn_NameInfinity;
		case IslandType.Diagram: return ImageNo.TxtEn_NameDiagram;
		case IslandType.Hole:    return ImageNo.TxtEn_NameHole;
		default: return ImageNo.None;
		}	
	}
}

public static class CoinTypeExt
{
	/// <summary>
	/// Yellow, red and blue coins are worth 1, 3 and 5. Any other type yields 0, so adding it to a
	/// total changes nothing.
	/// </summary>
	public static int  GetCoinValue(this CoinType type)
	{
		switch(type)
		{
		case CoinType.Yellow:return 1;
		case CoinType.Red:	 return 3;
		case CoinType.Blue:	 return 5;
		default: return 0;
		}
	}

	/// <summary>
	/// Returns null instead of a name for unlisted types, so a caller that loads the texture must
	/// check for null.
	/// </summary>
	public static string  GetTextureName(this CoinType type)
	{
		switch(type)
		{
		case CoinType.Yellow:return "coin_y";
		case CoinType.Red:	 return "coin_r";
		case CoinType.Blue:	 return "coin_b";
		default: return null;
		}
	}
}

public static class CharacterIdExt
{
	/// <summary>
	/// Scans every InventoryItemType and returns the first whose GetCharacterId equals the id's
	/// integer value. Enum.GetValues sorts them by their binary values, which decides which one
	/// wins if several match. No match returns InventoryItemType.None, and Enum.GetValues builds a
	/// new array on each call.
	/// </summary>
	public static InventoryItemType ToInventoryItemType(this CharacterId id)
	{
		foreach(InventoryItemType value in System.Enum.GetValues(typeof(InventoryItemType)))
		{
			if((int)id == value.GetCharacterId())
			{
				return value;
			}
		}
		
		return InventoryItemType.None;
	}

# region アイコンImageNo

	/// <summary>
	/// Returns the icon image for each of the eleven characters, or ImageNo.None for any other id.
	/// </summary>
	public static ImageNo GetIconImageNo(this CharacterId id)
	{
		switch(id)
		{
		case CharacterId.Penguin:		        return ImageNo.CharacterPenguin;
		case CharacterId.Seal:		            return ImageNo.CharacterSeal;
		case CharacterId.Turtle:		        return ImageNo.CharacterTurtle;
		case CharacterId.Eskimo:	            return ImageNo.CharacterEskimo;
		case CharacterId.Pirate:		        return ImageNo.CharacterPirate;
		case CharacterId.Wolf:		            return ImageNo.CharacterWolf;
		case CharacterId.Mammoth:		        return ImageNo.CharacterMammoth;
		case CharacterId.Ghost:		            return ImageNo.CharacterGhost;
		case CharacterId.Zombie:		        return ImageNo.CharacterZombie;
		case CharacterId.WhiteBear:		        return ImageNo.CharacterWhiteBear;
		case CharacterId.DaemonBear:	        return ImageNo.CharacterDaemonBear;
		default: return ImageNo.None;
		}
	}
	
	/// <summary>
	/// Gives the versus-screen image for each of the same eleven characters, and other ids get
	/// ImageNo.None.
	/// </summary>
	public static ImageNo GetVSImageNo(this CharacterId id)
	{
		switch(id)
		{
		case CharacterId.Penguin:		        return ImageNo.VSPlayerC1;
		case CharacterId.Seal:		            return ImageNo.VSPlayerC2;
		case CharacterId.Turtle:		        return ImageNo.VSPlayerC3;
		case CharacterId.Eskimo:	            return ImageNo.VSPlayerC4;
		case CharacterId.Pirate:		        return ImageNo.VSPlayerC5;
		case CharacterId.Wolf:		            return ImageNo.VSPlayerC6;
		case CharacterId.Mammoth:		        return ImageNo.VSPlayerC7;
		case CharacterId.Ghost:		            return ImageNo.VSPlayerC8;
		case CharacterId.Zombie:		        return ImageNo.VSPlayerC9;
		case CharacterId.WhiteBear:		        return ImageNo.VSPlayerC10;
		case CharacterId.DaemonBear:	        return ImageNo.VSPlayerC71;
		default: return ImageNo.None;
		}
	}

# endregion
}
