/*
 * Holds compile-time layout numbers for the game's screens, grouped by the section comments:
 * title, item shop and its tabs, time-up, buy and use windows, dialogs, credit, tutorial, battle
 * markers, status, versus intro and results. Most elements get an X, Y, width and height. Nearly
 * all values lie between 0 and 1, and full-area backgrounds use 0, 0, 1, 1. Some groups give only
 * a base point or a step interval, and the integer constants give how many digits a number field
 * holds. The class has no methods or state, and being const, every value is baked into each use at
 * compile time.
 */
using UnityEngine;

public static class SnsUI
{
	/// <summary>
	/// Default size of one digit cell. The status window's Lv, score and coin fields repeat these
	/// exact literals (0.0167 by 0.05) instead of referencing them, so editing these two does not
	/// move those fields.
	/// </summary>
	public const float NumPW = 0.0167f;
	public const float NumPH = 0.05f;
	/// <summary>
	/// Digit counts for number fields. A field of N decimal digits can show values up to 10^N − 1,
	/// so LvNumDigit 2 covers 0..99 and ScoreNumDigit 8 covers 0..99999999. Multiplied by a cell
	/// width they give a field's span, for example 8 × StatusScoreNumPW 0.0167 = 0.1336.
	/// </summary>
	public const int LvNumDigit = 2;
	public const int ExNumDigit = 5;
	public const int CoinNumDigit = 6;
	public const int GetCoinNumDigit = 4;
	public const int DropNumDigit = 4;
	public const int ItemPriceNumDigit = 5;
	public const int ScoreNumDigit = 8;
	public const int RankNumDigit = 8;
	public const int StageNumDigit = 2;
	public const int HaveNumDigit = 2;
	public const int TimeDigit = 3;
	
	public const float NumberStatusGW = 0.0769f;
	
	
	//Title
	public const float  ValbenixLogoPX =  0.0f;
	/// <summary>
	/// The logo fills the whole 0..1 range on both axes, as does the title background that follows.
	/// </summary>
	public const float  ValbenixLogoPY =  0.0f;
	public const float  ValbenixLogoPW =  1.0f;
	public const float  ValbenixLogoPH =  1.0f;
	
	public const float  TitleBgPX =  0f;
	public const float  TitleBgPY =  0f;
	public const float  TitleBgPW =  1f;
	public const float  TitleBgPH =  1f;
	/// <summary>
	/// Play, Inventory and MoreGames share X 0.348 and width 0.2709, forming one column from 0.348
	/// to 0.6189. Play ends at 0.4594 + 0.1782 = 0.6376 and Inventory starts at 0.6469. Inventory
	/// ends at 0.6469 + 0.1782 = 0.8251, next to MoreGames at 0.825.
	/// </summary>
	public const float  TitleBtnPlayPX =  0.348f;
	public const float  TitleBtnPlayPY =  0.4594f;
	public const float  TitleBtnPlayPW =  0.2709f;
	public const float  TitleBtnPlayPH =  0.1782f;
	
	/// <summary>
	/// The right-hand buttons share X 0.8084, width 0.1 and height 0.15, and each one's PY is where
	/// the previous ends: Tutorial 0.3157 + 0.15 = Credit 0.4657, + 0.15 = Volume 0.6157, + 0.15 =
	/// this button's 0.7657. Moving one entry leaves a gap or an overlap unless the others shift by
	/// the same amount.
	/// </summary>
	public const float  TitleBtnMenuRightPX =  0.8084f;
	public const float  TitleBtnMenuRightPY =  0.7657f;
	public const float  TitleBtnMenuRightPW =  0.1f;
	public const float  TitleBtnMenuRightPH =  0.15f;
	
	public const float  TitleBtnTutorialPX =  0.8084f;
	public const float  TitleBtnTutorialPY =  0.31569996f;
	public const float  TitleBtnTutorialPW =  0.1f;
	public const float  TitleBtnTutorialPH =  0.15f;
	
	public const float  TitleBtnCreditPX =  0.8084f;
	public const float  TitleBtnCreditPY =  0.46569997f;
	public const float  TitleBtnCreditPW =  0.1f;
	public const float  TitleBtnCreditPH =  0.15f;
	
	public const float  TitleBtnVolumePX =  0.8084f;
	public const float  TitleBtnVolumePY =  0.6157f;
	public const float  TitleBtnVolumePW =  0.1f;
	public const float  TitleBtnVolumePH =  0.15f;
	
	/// <summary>
	/// The panel behind the right-hand column is 0.45 high, three 0.15 button heights, and runs
	/// from 0.3907 to 0.8407.
	/// </summary>
	public const float  TitleMenuRightPX =  0.8084f;
	public const float  TitleMenuRightPY =  0.3907f;
	public const float  TitleMenuRightPW =  0.1f;
	public const float  TitleMenuRightPH =  0.45f;
	
	public const float  TitleBtnInventoryPX =  0.348f;
	public const float  TitleBtnInventoryPY =  0.6469f;
	public const float  TitleBtnInventoryPW =  0.2709f;
	public const float  TitleBtnInventoryPH =  0.1782f;
	
	public const float  TitleBtnGreePX =  0.073f;
	public const float  TitleBtnGreePY =  0.7813f;
	public const float  TitleBtnGreePW =  0.0834f;
	public const float  TitleBtnGreePH =  0.125f;
	
	/// <summary>
	/// Spans X 0.2188 to 0.7813, so it is centred on 0.5.
	/// </summary>
	public const float  TitleLogoJpPX =  0.2188f;
	public const float  TitleLogoJpPY =  0.3032f;
	public const float  TitleLogoJpPW =  0.5625f;
	public const float  TitleLogoJpPH =  0.0875f;
	
	public const float  TitleBtnMoreGamesPX =  0.348f;
	public const float  TitleBtnMoreGamesPY =  0.825f;
	public const float  TitleBtnMoreGamesPW =  0.2709f;
	public const float  TitleBtnMoreGamesPH =  0.1438f;
	
	
	//Item Shop
	public const float  InventoryBgPX =  0f;
	public const float  InventoryBgPY =  0f;
	public const float  InventoryBgPW =  1f;
	public const float  InventoryBgPH =  1f;
	/// <summary>
	/// Like the shop background, this covers the full 0..1 range on both axes.
	/// </summary>
	public const float  InventoryPX =  0f;
	public const float  InventoryPY =  0f;
	public const float  InventoryPW =  1f;
	public const float  InventoryPH =  1f;
	/// <summary>
	/// Same 0.1125 by 0.1688 size as the back button and as the credit and tutorial return buttons,
	/// WinBuyBtnBack and the result, tutorial and treasure next buttons.
	/// </summary>
	public const float  InventoryBtnOutIslandPX =  0.7542f;
	public const float  InventoryBtnOutIslandPY =  0.7719f;
	public const float  InventoryBtnOutIslandPW =  0.1125f;
	public const float  InventoryBtnOutIslandPH =  0.1688f;
	
	/// <summary>
	/// Spans 0.2542 to 0.748, centred on about 0.5. TutorialLogo repeats this rectangle exactly,
	/// and WinUseLogo and WinBuyHeartLogo keep its X and width.
	/// </summary>
	public const float  InventoryLogoPX =  0.2542f;
	public const float  InventoryLogoPY =  0.0188f;
	public const float  InventoryLogoPW =  0.4938f;
	public const float  InventoryLogoPH =  0.1782f;
	
	/// <summary>
	/// Top-left corner button. WinBuyBtnBack, CreditBtnReturn and TutorialBtnReturn repeat this
	/// exact rectangle.
	/// </summary>
	public const float  InventoryBtnBackPX =  0.025f;
	public const float  InventoryBtnBackPY =  0.0188f;
	public const float  InventoryBtnBackPW =  0.1125f;
	public const float  InventoryBtnBackPH =  0.1688f;
	
	/// <summary>
	/// Each arrow cursor lies inside its larger touch button. On the right, cursor and button both
	/// start at X 0.8959. On the left, both end at 0.0271 + 0.0771 = 0.0042 + 0.1 = 0.1042. On Y
	/// the cursor covers 0.3844..0.5001 within the button's 0.3188..0.5532. The tutorial group
	/// repeats all four rectangles.
	/// </summary>
	public const float  InventoryCursorRightPX =  0.8959f;
	public const float  InventoryCursorRightPY =  0.3844f;
	public const float  InventoryCursorRightPW =  0.0771f;
	public const float  InventoryCursorRightPH =  0.1157f;
	
	public const float  InventoryBtnRightPX =  0.8959f;
	public const float  InventoryBtnRightPY =  0.3188f;
	public const float  InventoryBtnRightPW =  0.1f;
	public const float  InventoryBtnRightPH =  0.2344f;
	
	public const float  InventoryCursorLeftPX =  0.0271f;
	public const float  InventoryCursorLeftPY =  0.3844f;
	public const float  InventoryCursorLeftPW =  0.0771f;
	public const float  InventoryCursorLeftPH =  0.1157f;
	
	public const float  InventoryBtnLeftPX =  0.0042f;
	public const float  InventoryBtnLeftPY =  0.3188f;
	public const float  InventoryBtnLeftPW =  0.1f;
	public const float  InventoryBtnLeftPH =  0.2344f;
	
	

	
	
	/// <summary>
	/// The coin box runs from 0.7417 to 0.9917. Six CoinNumDigit cells of CoinNumPW 0.0209 placed
	/// side by side from 0.8084 would end at 0.9338, against the unit mark at 0.9334. The
	/// WinBuyHeart coin group repeats these three rectangles.
	/// </summary>
	public const float  InventoryCoinFramePX =  0.7417f;
	public const float  InventoryCoinFramePY =  0.0188f;
	public const float  InventoryCoinFramePW =  0.25f;
	public const float  InventoryCoinFramePH =  0.1688f;
	
	public const float  InventoryCoinNumPX =  0.8084f;
	public const float  InventoryCoinNumPY =  0.0844f;
	public const float  InventoryCoinNumPW =  0.0209f;
	public const float  InventoryCoinNumPH =  0.05f;
	
	public const float  InventoryCoinUnitPX =  0.9334f;
	public const float  InventoryCoinUnitPY =  0.0875f;
	public const float  InventoryCoinUnitPW =  0.05f;
	public const float  InventoryCoinUnitPH =  0.0563f;
	
	/// <summary>
	/// The stage number begins at the label's right edge, 0.75 + 0.1563 = 0.9063. StageNumDigit 2 ×
	/// 0.0334 = 0.0668 takes the number to 0.9731. The same label-then-number pairing recurs in
	/// WinUse, WinBuyHeart and the in-game stage group.
	/// </summary>
	public const float  InventoryStageTxtPX =  0.75f;
	public const float  InventoryStageTxtPY =  0.7032f;
	public const float  InventoryStageTxtPW =  0.1563f;
	public const float  InventoryStageTxtPH =  0.0625f;
	
	public const float  InventoryStageNumPX =  0.9063f;
	public const float  InventoryStageNumPY =  0.7032f;
	public const float  InventoryStageNumPW =  0.0334f;
	public const float  InventoryStageNumPH =  0.0625f;
	
	
	public const float  InventoryBtnGreePX =  0.8938f;
	public const float  InventoryBtnGreePY =  0.8157f;
	public const float  InventoryBtnGreePW =  0.0834f;
	public const float  InventoryBtnGreePH =  0.125f;
	
	/// <summary>
	/// A point only, with no width or height constants under this prefix. WinBuyBase uses the same
	/// 0.1, 0.2313.
	/// </summary>
	public const float  InventoryCharacterBasePX =  0.1f;
	public const float  InventoryCharacterBasePY =  0.2313f;
	
	/// <summary>
	/// Description, animation button and buy button sit side by side and share edges. The
	/// description covers 0..0.25. The animation button runs from 0.25 to 0.25 + 0.2563 = 0.5063,
	/// where the buy button begins. Description and animation are both 0.375 high.
	/// </summary>
	public const float  InventoryDescriptionPX =  0f;
	public const float  InventoryDescriptionPY =  0f;
	public const float  InventoryDescriptionPW =  0.25f;
	public const float  InventoryDescriptionPH =  0.375f;
	
	/// <summary>
	/// The price number starts at the icon's right edge, 0.5146 + 0.0438 = 0.5584, and its PY is
	/// 0.0063 more. Five ItemPriceNumDigit cells of 0.0209 end at 0.6629, and the unit mark starts
	/// 0.0205 later at 0.6834.
	/// </summary>
	public const float  InventoryPriceIconPX =  0.5146f;
	public const float  InventoryPriceIconPY =  0.1f;
	public const float  InventoryPriceIconPW =  0.0438f;
	public const float  InventoryPriceIconPH =  0.0625f;
	
	public const float  InventoryPriceNumPX =  0.5584f;
	public const float  InventoryPriceNumPY =  0.1063f;
	public const float  InventoryPriceNumPW =  0.0209f;
	public const float  InventoryPriceNumPH =  0.05f;
	
	/// <summary>
	/// Buy, active and select share one identical rectangle, so they cover the same spot. The price
	/// frame's Y range ends at 0.0969 + 0.0719 = 0.1688, this button's PY, so the two touch.
	/// </summary>
	public const float  InventoryBtnBuyPX =  0.5063f;
	public const float  InventoryBtnBuyPY =  0.1688f;
	public const float  InventoryBtnBuyPW =  0.3021f;
	public const float  InventoryBtnBuyPH =  0.2063f;
	
	public const float  InventoryActivePX =  0.5063f;
	public const float  InventoryActivePY =  0.1688f;
	public const float  InventoryActivePW =  0.3021f;
	public const float  InventoryActivePH =  0.2063f;
	
	public const float  InventoryBtnSelectPX =  0.5063f;
	public const float  InventoryBtnSelectPY =  0.1688f;
	public const float  InventoryBtnSelectPW =  0.3021f;
	public const float  InventoryBtnSelectPH =  0.2063f;
	
	public const float  InventoryPriceUnitPX =  0.6834f;
	public const float  InventoryPriceUnitPY =  0.1094f;
	public const float  InventoryPriceUnitPW =  0.05f;
	public const float  InventoryPriceUnitPH =  0.0563f;

	public const float  InventoryBtnAnimationPX =  0.25f;
	public const float  InventoryBtnAnimationPY =  0f;
	public const float  InventoryBtnAnimationPW =  0.2563f;
	public const float  InventoryBtnAnimationPH =  0.375f;
	
	public const float  InventoryPriceFramePX =  0.5021f;
	public const float  InventoryPriceFramePY =  0.0969f;
	public const float  InventoryPriceFramePW =  0.3063f;
	public const float  InventoryPriceFramePH =  0.0719f;
	
	/// <summary>
	/// One list cell is 0.1563 wide and ListIntervalW equals that width, so cells placed one
	/// interval apart touch with neither gap nor overlap. From ListItemStartPX 0.1125, the next
	/// cell would start at 0.2688. ListBg and ListBtn repeat the cell's width and height at 0, 0.
	/// </summary>
	public const float  InventoryListPX =  0f;
	public const float  InventoryListPY =  0.225f;
	public const float  InventoryListPW =  0.1563f;
	public const float  InventoryListPH =  0.3907f;
	public const float  InventoryListIntervalW =  0.1563f;
	public const float  InventoryListItemStartPX =  0.1125f;
	
	public const float  InventoryListBgPX =  0f;
	public const float  InventoryListBgPY =  0f;
	public const float  InventoryListBgPW =  0.1563f;
	public const float  InventoryListBgPH =  0.3907f;
	
	public const float  InventoryListBtnPX =  0f;
	public const float  InventoryListBtnPY =  0f;
	public const float  InventoryListBtnPW =  0.1563f;
	public const float  InventoryListBtnPH =  0.3907f;
	
	/// <summary>
	/// Every X extent in this list-cell group ends by 0.1563, the cell width. RemoveEquip, for
	/// example, runs from 0.0063 to 0.148.
	/// </summary>
	public const float  InventoryListRemoveEquipPX =  0.0063f;
	public const float  InventoryListRemoveEquipPY =  0.2438f;
	public const float  InventoryListRemoveEquipPW =  0.1417f;
	public const float  InventoryListRemoveEquipPH =  0.075f;
	
	/// <summary>
	/// The icon spans X 0.0188..0.1355, and the level background uses the same X and width 0.1167.
	/// The lock overlay takes the full 0.1563 cell width over Y 0.1188..0.2938.
	/// </summary>
	public const float  InventoryListItemIconPX =  0.0188f;
	public const float  InventoryListItemIconPY =  0.1219f;
	public const float  InventoryListItemIconPW =  0.1167f;
	public const float  InventoryListItemIconPH =  0.1782f;
	
	public const float  InventoryListPriceIconPX =  0f;
	public const float  InventoryListPriceIconPY =  0f;
	public const float  InventoryListPriceIconPW =  0.0438f;
	public const float  InventoryListPriceIconPH =  0.0625f;
	
	public const float  InventoryListPriceNumPX =  0.0459f;
	public const float  InventoryListPriceNumPY =  0.0063f;
	public const float  InventoryListPriceNumPW =  0.0209f;
	public const float  InventoryListPriceNumPH =  0.05f;
	
	public const float  InventoryListItemLockPX =  0f;
	public const float  InventoryListItemLockPY =  0.1188f;
	public const float  InventoryListItemLockPW =  0.1563f;
	public const float  InventoryListItemLockPH =  0.175f;
	
	/// <summary>
	/// Cross and held count sit side by side: the cross ends at 0.0834 + 0.023 = 0.1064 and the
	/// count starts at 0.1084. HaveNumDigit 2 × 0.0209 takes it to 0.1502, inside the cell.
	/// </summary>
	public const float  InventoryListCrossPX =  0.0834f;
	public const float  InventoryListCrossPY =  0.3375f;
	public const float  InventoryListCrossPW =  0.023f;
	public const float  InventoryListCrossPH =  0.0344f;
	
	public const float  InventoryListHaveNumPX =  0.1084f;
	public const float  InventoryListHaveNumPY =  0.3282f;
	public const float  InventoryListHaveNumPW =  0.0209f;
	public const float  InventoryListHaveNumPH =  0.05f;
	
	public const float  InventoryListLevelBgPX =  0.0188f;
	public const float  InventoryListLevelBgPY =  0.3313f;
	public const float  InventoryListLevelBgPW =  0.1167f;
	public const float  InventoryListLevelBgPH =  0.0625f;
	
	public const float  InventoryListLevelBarPX =  0.023f;
	public const float  InventoryListLevelBarPY =  0.3438f;
	public const float  InventoryListLevelBarPW =  0.0209f;
	public const float  InventoryListLevelBarPH =  0.0344f;
	
	
	//tab
	public const float  InventoryTabCharacterBgPX =  0.1417f;
	/// <summary>
	/// The four shop tabs are 0.1771 wide, and each starts where the last ends: 0.1417, 0.3188,
	/// 0.4959 and 0.673, finishing at 0.8501. They share Y 0.6875 and height 0.2657.
	/// </summary>
	public const float  InventoryTabCharacterBgPY =  0.6875f;
	public const float  InventoryTabCharacterBgPW =  0.1771f;
	public const float  InventoryTabCharacterBgPH =  0.2657f;
	
	/// <summary>
	/// Tab icons sit 0.0313 in from their tab's X and 0.0625 in on Y: 0.1417 + 0.0313 = 0.173 and
	/// 0.6875 + 0.0625 = 0.75. A 0.1167 icon in a 0.1771 tab leaves about 0.03 on each side.
	/// </summary>
	public const float  InventoryTabCharacterIconPX =  0.173f;
	public const float  InventoryTabCharacterIconPY =  0.75f;
	public const float  InventoryTabCharacterIconPW =  0.1167f;
	public const float  InventoryTabCharacterIconPH =  0.1782f;
	
	
	public const float  InventoryTabSmashBgPX =  0.3188f;
	public const float  InventoryTabSmashBgPY =  0.6875f;
	public const float  InventoryTabSmashBgPW =  0.1771f;
	public const float  InventoryTabSmashBgPH =  0.2657f;
	
	public const float  InventoryTabItemBgPX =  0.4959f;
	public const float  InventoryTabItemBgPY =  0.6875f;
	public const float  InventoryTabItemBgPW =  0.1771f;
	public const float  InventoryTabItemBgPH =  0.2657f;
	
	public const float  InventoryTabPowerupBgPX =  0.673f;
	public const float  InventoryTabPowerupBgPY =  0.6875f;
	public const float  InventoryTabPowerupBgPW =  0.1771f;
	public const float  InventoryTabPowerupBgPH =  0.2657f;
	
	/// <summary>
	/// Bag tabs step by the same 0.1771: 0.0063, 0.1834, 0.3605 and 0.5375. Since 0.3605 + 0.1771 =
	/// 0.5376, the last two overlap by 0.0001. TreasureResult1PX to TreasureResult3PX reuse the
	/// first three X values.
	/// </summary>
	public const float  InventoryTabBagSmashBgPX =  0.0063f;
	public const float  InventoryTabBagSmashBgPY =  0.6875f;
	public const float  InventoryTabBagSmashBgPW =  0.1771f;
	public const float  InventoryTabBagSmashBgPH =  0.2657f;
	
	public const float  InventoryTabBagSmashIconPX =  0.0375f;
	public const float  InventoryTabBagSmashIconPY =  0.75f;
	public const float  InventoryTabBagSmashIconPW =  0.1167f;
	public const float  InventoryTabBagSmashIconPH =  0.1782f;
	
	public const float  InventoryTabBagItemBgPX =  0.1834f;
	public const float  InventoryTabBagItemBgPY =  0.6875f;
	public const float  InventoryTabBagItemBgPW =  0.1771f;
	public const float  InventoryTabBagItemBgPH =  0.2657f;
	
	public const float  InventoryTabBagItemIconPX =  0.2146f;
	public const float  InventoryTabBagItemIconPY =  0.75f;
	public const float  InventoryTabBagItemIconPW =  0.1167f;
	public const float  InventoryTabBagItemIconPH =  0.1782f;
	
	public const float  InventoryTabBagPowerupBgPX =  0.3605f;
	public const float  InventoryTabBagPowerupBgPY =  0.6875f;
	public const float  InventoryTabBagPowerupBgPW =  0.1771f;
	public const float  InventoryTabBagPowerupBgPH =  0.2657f;
	
	public const float  InventoryTabBagVolumeBgPX =  0.5375f;
	public const float  InventoryTabBagVolumeBgPY =  0.6875f;
	public const float  InventoryTabBagVolumeBgPW =  0.1771f;
	public const float  InventoryTabBagVolumeBgPH =  0.2657f;
	
	/// <summary>
	/// Unlike the other tab icons, this one is 0.1146 by 0.1907 at Y 0.7469. It keeps the 0.0313 X
	/// inset: 0.5375 + 0.0313 = 0.5688.
	/// </summary>
	public const float  InventoryTabBagVolumeIconPX =  0.5688f;
	public const float  InventoryTabBagVolumeIconPY =  0.7469f;
	public const float  InventoryTabBagVolumeIconPW =  0.1146f;
	public const float  InventoryTabBagVolumeIconPH =  0.1907f;

	
	
	
	//timeup
	public const float  CutBasePX =  0.3667f;
	/// <summary>
	/// The base runs from 0.3667 to 0.6334, centred on 0.5. The logo at 0, 0 takes the base's full
	/// 0.2667 width and 0.0875 of its height, and the number's PY 0.0875 starts where the logo
	/// ends. TimeDigit 3 × 0.0292 = 0.0876 gives the number's width from 0.0146.
	/// </summary>
	public const float  CutBasePY =  0.05f;
	public const float  CutBasePW =  0.2667f;
	public const float  CutBasePH =  0.15f;
	
	public const float  CutLogoPX =  0.0f;
	public const float  CutLogoPY =  0.0f;
	public const float  CutLogoPW =  0.2667f;
	public const float  CutLogoPH =  0.0875f;
	
	public const float  CutNumPX =  0.0146f;
	public const float  CutNumPY =  0.0875f;
	public const float  CutNumPW =  0.0292f;
	public const float  CutNumPH =  0.0675f;
	
	//Buy
	public const float  WinBuyBtnBackPX =  0.025f;
	public const float  WinBuyBtnBackPY =  0.0188f;
	public const float  WinBuyBtnBackPW =  0.1125f;
	public const float  WinBuyBtnBackPH =  0.1688f;
	
	public const float  WinBuyBasePX =  0.1f;
	public const float  WinBuyBasePY =  0.2313f;
	
	/// <summary>
	/// The description covers 0..0.2875, and the icon starts just after it at 0.2896 and ends at
	/// 0.4876.
	/// </summary>
	public const float  WinBuyIconPX =  0.2896f;
	public const float  WinBuyIconPY =  0f;
	public const float  WinBuyIconPW =  0.198f;
	public const float  WinBuyIconPH =  0.2969f;
	
	/// <summary>
	/// HaveNumDigit 2 × 0.0292 = 0.0584, so the count ends at 0.3 + 0.0584 = 0.3584, where HaveMax
	/// begins.
	/// </summary>
	public const float  WinBuyHaveNumPX =  0.3f;
	public const float  WinBuyHaveNumPY =  0.3063f;
	public const float  WinBuyHaveNumPW =  0.0292f;
	public const float  WinBuyHaveNumPH =  0.0625f;

	public const float  WinBuyHaveMaxPX =  0.3584f;
	public const float  WinBuyHaveMaxPY =  0.3032f;
	public const float  WinBuyHaveMaxPW =  0.1292f;
	public const float  WinBuyHaveMaxPH =  0.0688f;
	
	public const float  WinBuyDescriptionPX =  0f;
	public const float  WinBuyDescriptionPY =  0;
	public const float  WinBuyDescriptionPW =  0.2875f;
	public const float  WinBuyDescriptionPH =  0.375f;
	
	/// <summary>
	/// The 0.0625-wide minus and plus buttons sit at the two ends of the quantity background, which
	/// spans 0.5021..0.8084. Minus covers 0.5084..0.5709 and plus covers 0.7438..0.8063. The cross
	/// and quantity number between them start at 0.6188 and 0.6438.
	/// </summary>
	public const float  WinBuyBtnBuyMinusPX =  0.5084f;
	public const float  WinBuyBtnBuyMinusPY =  0;
	public const float  WinBuyBtnBuyMinusPW =  0.0625f;
	public const float  WinBuyBtnBuyMinusPH =  0.0938f;
	
	public const float  WinBuyBtnBuyPlusPX =  0.7438f;
	public const float  WinBuyBtnBuyPlusPY =  0;
	public const float  WinBuyBtnBuyPlusPW =  0.0625f;
	public const float  WinBuyBtnBuyPlusPH =  0.0938f;
	
	public const float  WinBuyCrossPX =  0.6188f;
	public const float  WinBuyCrossPY =  0.0313f;
	public const float  WinBuyCrossPW =  0.023f;
	public const float  WinBuyCrossPH =  0.0344f;
	
	public const float  WinBuyBuyNumPX =  0.6438f;
	public const float  WinBuyBuyNumPY =  0.025f;
	public const float  WinBuyBuyNumPW =  0.0209f;
	public const float  WinBuyBuyNumPH =  0.05f;
	
	public const float  WinBuyBuyNumBgPX =  0.5021f;
	public const float  WinBuyBuyNumBgPY =  0f;
	public const float  WinBuyBuyNumBgPW =  0.3063f;
	public const float  WinBuyBuyNumBgPH =  0.1f;
	
	/// <summary>
	/// Price icon, number, buy button, unit and frame repeat the Inventory values exactly. Editing
	/// one group alone makes the two screens differ.
	/// </summary>
	public const float  WinBuyPriceIconPX =  0.5146f;
	public const float  WinBuyPriceIconPY =  0.1f;
	public const float  WinBuyPriceIconPW =  0.0438f;
	public const float  WinBuyPriceIconPH =  0.0625f;
	
	public const float  WinBuyPriceNumPX =  0.5584f;
	public const float  WinBuyPriceNumPY =  0.1063f;
	public const float  WinBuyPriceNumPW =  0.0209f;
	public const float  WinBuyPriceNumPH =  0.05f;
	
	public const float  WinBuyBtnBuyPX =  0.5063f;
	public const float  WinBuyBtnBuyPY =  0.1688f;
	public const float  WinBuyBtnBuyPW =  0.3021f;
	public const float  WinBuyBtnBuyPH =  0.2063f;
	
	public const float  WinBuyPriceUnitPX =  0.6834f;
	public const float  WinBuyPriceUnitPY =  0.1094f;
	public const float  WinBuyPriceUnitPW =  0.05f;
	public const float  WinBuyPriceUnitPH =  0.0563f;
	
	/// <summary>
	/// The level label spans 0.523..0.5585, next to the number at 0.5584. The bar segment starts
	/// 0.0021 inside the level background on X (0.5917 to 0.5938) and 0.0125 in on Y (0.0219 to
	/// 0.0344).
	/// </summary>
	public const float  WinBuyLevelBgPX =  0.5917f;
	public const float  WinBuyLevelBgPY =  0.0219f;
	public const float  WinBuyLevelBgPW =  0.1167f;
	public const float  WinBuyLevelBgPH =  0.0625f;
	
	public const float  WinBuyLevelTxtPX =  0.523f;
	public const float  WinBuyLevelTxtPY =  0.0209f;
	public const float  WinBuyLevelTxtPW =  0.0355f;
	public const float  WinBuyLevelTxtPH =  0.0625f;
	
	public const float  WinBuyLevelBarPX =  0.5938f;
	public const float  WinBuyLevelBarPY =  0.0344f;
	public const float  WinBuyLevelBarPW =  0.0209f;
	public const float  WinBuyLevelBarPH =  0.0344f;

	public const float  WinBuyLevelNumPX =  0.5584f;
	public const float  WinBuyLevelNumPY =  0.0188f;
	public const float  WinBuyLevelNumPW =  0.0292f;
	public const float  WinBuyLevelNumPH =  0.0625f;

	public const float  WinBuyLevelMaxPX =  0.5105f;
	public const float  WinBuyLevelMaxPY =  0.1157f;
	public const float  WinBuyLevelMaxPW =  0.2209f;
	public const float  WinBuyLevelMaxPH =  0.2375f;
	
	public const float  WinBuyPriceFramePX =  0.5021f;
	public const float  WinBuyPriceFramePY =  0.0969f;
	public const float  WinBuyPriceFramePW =  0.3063f;
	public const float  WinBuyPriceFramePH =  0.0719f;


	//Use
	public const float  WinUseBgPX =  0f;
	/// <summary>
	/// WinUse and WinBuyHeart share their background, logo, stage label, stage number, base, frame,
	/// close button, icon and description rectangles. WinUseBtnUse equals WinBuyHeartBtnBuy, so
	/// both windows use one layout.
	/// </summary>
	public const float  WinUseBgPY =  0f;
	public const float  WinUseBgPW =  1f;
	public const float  WinUseBgPH =  1f;
	
	/// <summary>
	/// Keeps InventoryLogo's X and width but sits at PY 0.0625 with height 0.1688.
	/// </summary>
	public const float  WinUseLogoPX =  0.2542f;
	public const float  WinUseLogoPY =  0.0625f;
	public const float  WinUseLogoPW =  0.4938f;
	public const float  WinUseLogoPH =  0.1688f;
	
	public const float  WinUseStageTxtPX =  0.375f;
	public const float  WinUseStageTxtPY =  0f;
	public const float  WinUseStageTxtPW =  0.1563f;
	public const float  WinUseStageTxtPH =  0.0625f;
	
	public const float  WinUseStageNumPX =  0.5313f;
	public const float  WinUseStageNumPY =  0f;
	public const float  WinUseStageNumPW =  0.0334f;
	public const float  WinUseStageNumPH =  0.0625f;
	
	/// <summary>
	/// A point only. WinBuyHeartBase has the same 0.0667, 0.35.
	/// </summary>
	public const float  WinUseBasePX =  0.0667f;
	public const float  WinUseBasePY =  0.35f;
	
	/// <summary>
	/// The frame is 0.8625 wide. The close button (0.7188..0.8459) and the use button
	/// (0.5334..0.8355) both end inside that width.
	/// </summary>
	public const float  WinUseFramePX =  0f;
	public const float  WinUseFramePY =  0.1625f;
	public const float  WinUseFramePW =  0.8625f;
	public const float  WinUseFramePH =  0.4563f;
		
	public const float  WinUseBtnClosePX =  0.7188f;
	public const float  WinUseBtnClosePY =  0f;
	public const float  WinUseBtnClosePW =  0.1271f;
	public const float  WinUseBtnClosePH =  0.1907f;
	
	public const float  WinUseIconPX =  0.3167f;
	public const float  WinUseIconPY =  0.2032f;
	public const float  WinUseIconPW =  0.198f;
	public const float  WinUseIconPH =  0.2969f;
	
	public const float  WinUseDescriptionPX =  0.0271f;
	public const float  WinUseDescriptionPY =  0.2032f;
	public const float  WinUseDescriptionPW =  0.2875f;
	public const float  WinUseDescriptionPH =  0.375f;
	
	/// <summary>
	/// 0.3271 + 2 × 0.0292 = 0.3855, where HaveMax begins. This is the same spacing as the buy
	/// window's held count.
	/// </summary>
	public const float  WinUseHaveNumPX =  0.3271f;
	public const float  WinUseHaveNumPY =  0.5094f;
	public const float  WinUseHaveNumPW =  0.0292f;
	public const float  WinUseHaveNumPH =  0.0625f;
	
	public const float  WinUseHaveMaxPX =  0.3855f;
	public const float  WinUseHaveMaxPY =  0.5063f;
	public const float  WinUseHaveMaxPW =  0.1292f;
	public const float  WinUseHaveMaxPH =  0.0688f;
	
	public const float  WinUseBtnUsePX =  0.5334f;
	public const float  WinUseBtnUsePY =  0.3719f;
	public const float  WinUseBtnUsePW =  0.3021f;
	public const float  WinUseBtnUsePH =  0.2063f;
	
	public const float  WinUseBtnGreePX =  0.0125f;
	public const float  WinUseBtnGreePY =  0.8563f;
	public const float  WinUseBtnGreePW =  0.0834f;
	public const float  WinUseBtnGreePH =  0.125f;
	
	//Buy
	public const float  WinBuyHeartBgPX =  0f;
	public const float  WinBuyHeartBgPY =  0f;
	public const float  WinBuyHeartBgPW =  1f;
	public const float  WinBuyHeartBgPH =  1f;
	
	public const float  WinBuyHeartLogoPX =  0.2542f;
	public const float  WinBuyHeartLogoPY =  0.0625f;
	public const float  WinBuyHeartLogoPW =  0.4938f;
	public const float  WinBuyHeartLogoPH =  0.1688f;
	
	public const float  WinBuyHeartStageTxtPX =  0.375f;
	public const float  WinBuyHeartStageTxtPY =  0f;
	public const float  WinBuyHeartStageTxtPW =  0.1563f;
	public const float  WinBuyHeartStageTxtPH =  0.0625f;
	
	public const float  WinBuyHeartStageNumPX =  0.5313f;
	public const float  WinBuyHeartStageNumPY =  0f;
	public const float  WinBuyHeartStageNumPW =  0.0334f;
	public const float  WinBuyHeartStageNumPH =  0.0625f;
	
	public const float  WinBuyHeartCoinFramePX =  0.7417f;
	public const float  WinBuyHeartCoinFramePY =  0.0188f;
	public const float  WinBuyHeartCoinFramePW =  0.25f;
	public const float  WinBuyHeartCoinFramePH =  0.1688f;
	
	public const float  WinBuyHeartCoinNumPX =  0.8084f;
	public const float  WinBuyHeartCoinNumPY =  0.0844f;
	public const float  WinBuyHeartCoinNumPW =  0.0209f;
	public const float  WinBuyHeartCoinNumPH =  0.05f;
	
	public const float  WinBuyHeartCoinUnitPX =  0.9334f;
	public const float  WinBuyHeartCoinUnitPY =  0.0875f;
	public const float  WinBuyHeartCoinUnitPW =  0.05f;
	public const float  WinBuyHeartCoinUnitPH =  0.0563f;
	
	public const float  WinBuyHeartBasePX =  0.0667f;
	public const float  WinBuyHeartBasePY =  0.35f;
	
	public const float  WinBuyHeartFramePX =  0f;
	public const float  WinBuyHeartFramePY =  0.1625f;
	public const float  WinBuyHeartFramePW =  0.8625f;
	public const float  WinBuyHeartFramePH =  0.4563f;
		
	public const float  WinBuyHeartBtnClosePX =  0.7188f;
	public const float  WinBuyHeartBtnClosePY =  0f;
	public const float  WinBuyHeartBtnClosePW =  0.1271f;
	public const float  WinBuyHeartBtnClosePH =  0.1907f;
	
	public const float  WinBuyHeartIconPX =  0.3167f;
	public const float  WinBuyHeartIconPY =  0.2032f;
	public const float  WinBuyHeartIconPW =  0.198f;
	public const float  WinBuyHeartIconPH =  0.2969f;
	
	public const float  WinBuyHeartDescriptionPX =  0.0271f;
	public const float  WinBuyHeartDescriptionPY =  0.2032f;
	public const float  WinBuyHeartDescriptionPW =  0.2875f;
	public const float  WinBuyHeartDescriptionPH =  0.375f;
	
	public const float  WinBuyHeartBtnBuyPX =  0.5334f;
	public const float  WinBuyHeartBtnBuyPY =  0.3719f;
	public const float  WinBuyHeartBtnBuyPW =  0.3021f;
	public const float  WinBuyHeartBtnBuyPH =  0.2063f;
	
	/// <summary>
	/// This price row is the shop's row shifted 0.0271 on X: icon 0.5146 to 0.5417 and buy button
	/// 0.5063 to 0.5334. The number starts at the icon's edge, 0.5417 + 0.0438 = 0.5855. Five
	/// 0.0209 cells end at 0.69, and the unit at 0.7105 keeps the shop's 0.0205 gap.
	/// </summary>
	public const float  WinBuyHeartPriceIconPX =  0.5417f;
	public const float  WinBuyHeartPriceIconPY =  0.3032f;
	public const float  WinBuyHeartPriceIconPW =  0.0438f;
	public const float  WinBuyHeartPriceIconPH =  0.0625f;
	
	public const float  WinBuyHeartPriceNumPX =  0.5855f;
	public const float  WinBuyHeartPriceNumPY =  0.3094f;
	public const float  WinBuyHeartPriceNumPW =  0.0209f;
	public const float  WinBuyHeartPriceNumPH =  0.05f;
	
	public const float  WinBuyHeartPriceUnitPX =  0.7105f;
	public const float  WinBuyHeartPriceUnitPY =  0.3125f;
	public const float  WinBuyHeartPriceUnitPW =  0.05f;
	public const float  WinBuyHeartPriceUnitPH =  0.0563f;
	
	public const float  WinBuyHeartBtnGreePX =  0.0125f;
	public const float  WinBuyHeartBtnGreePY =  0.8563f;
	public const float  WinBuyHeartBtnGreePW =  0.0834f;
	public const float  WinBuyHeartBtnGreePH =  0.125f;
	
	
	
	/// <summary>
	/// The generic dialog body spans 0.1105..0.9126 on X and 0.1938..0.772 on Y. The close button's
	/// X 0.8209..0.948 passes the body's right edge, and its Y 0.0907..0.2814 crosses 0.1938, so it
	/// straddles that corner.
	/// </summary>
	public const float  WinBgPX =  0.1105f;
	public const float  WinBgPY =  0.1938f;
	public const float  WinBgPW =  0.8021f;
	public const float  WinBgPH =  0.5782f;
	public const float  WinBtnClosePX =  0.8209f;
	public const float  WinBtnClosePY =  0.0907f;
	public const float  WinBtnClosePW =  0.1271f;
	public const float  WinBtnClosePH =  0.1907f;
	public const float  WinTxtPX =  0.1813f;
	public const float  WinTxtPY =  0.3f;
	public const float  WinTxtPW =  0.6667f;
	public const float  WinTxtPH =  0.1157f;
	/// <summary>
	/// Spans 0.375..0.6563 on X, inside the dialog body.
	/// </summary>
	public const float  WinBtnOutIslandPX =  0.375f;
	public const float  WinBtnOutIslandPY =  0.5032f;
	public const float  WinBtnOutIslandPW =  0.2813f;
	public const float  WinBtnOutIslandPH =  0.1719f;

	
	/// <summary>
	/// This smaller dialog spans 0.2396..0.7605, centred on 0.5. Its close button stays inside on X
	/// (0.6125..0.7396) but crosses the body's 0.3907 edge on Y (0.225..0.4157).
	/// </summary>
	public const float  WinNotUseHeartBgPX =  0.2396f;
	public const float  WinNotUseHeartBgPY =  0.3907f;
	public const float  WinNotUseHeartBgPW =  0.5209f;
	public const float  WinNotUseHeartBgPH =  0.3594f;
	
	public const float  WinNotUseHeartTxtPX =  0.3459f;
	public const float  WinNotUseHeartTxtPY =  0.4782f;
	public const float  WinNotUseHeartTxtPW =  0.3125f;
	public const float  WinNotUseHeartTxtPH =  0.1875f;
	
	public const float  WinNotUseHeartBtnClosePX =  0.6125f;
	public const float  WinNotUseHeartBtnClosePY =  0.225f;
	public const float  WinNotUseHeartBtnClosePW =  0.1271f;
	public const float  WinNotUseHeartBtnClosePH =  0.1907f;
	
	
	//Credit
	public const float  CreditBtnReturnPX =  0.025f;
	/// <summary>
	/// Same rectangle as the shop back button.
	/// </summary>
	public const float  CreditBtnReturnPY =  0.0188f;
	public const float  CreditBtnReturnPW =  0.1125f;
	public const float  CreditBtnReturnPH =  0.1688f;
	
	//Tutorial
	public const float  TutorialPagePX =  0.1063f;
	/// <summary>
	/// The page spans 0.1063..0.898. It fits between the left button, which ends at 0.1042, and the
	/// right button, which starts at 0.8959, with a 0.0021 margin on each side.
	/// </summary>
	public const float  TutorialPagePY =  0.1875f;
	public const float  TutorialPagePW =  0.7917f;
	public const float  TutorialPagePH =  0.4719f;
	
	public const float  TutorialLogoPX =  0.2542f;
	public const float  TutorialLogoPY =  0.0188f;
	public const float  TutorialLogoPW =  0.4938f;
	public const float  TutorialLogoPH =  0.1782f;
	
	public const float  TutorialTxtPX =  0.1917f;
	public const float  TutorialTxtPY =  0.6844f;
	public const float  TutorialTxtPW =  0.6292f;
	public const float  TutorialTxtPH =  0.1157f;
	
	/// <summary>
	/// 0.7084 + 0.2917 = 1.0001, so the button reaches the right edge.
	/// </summary>
	public const float  TutorialBtnTryPX =  0.7084f;
	public const float  TutorialBtnTryPY =  0.8f;
	public const float  TutorialBtnTryPW =  0.2917f;
	public const float  TutorialBtnTryPH =  0.1969f;
	
	public const float  TutorialBtnReturnPX =  0.025f;
	public const float  TutorialBtnReturnPY =  0.0188f;
	public const float  TutorialBtnReturnPW =  0.1125f;
	public const float  TutorialBtnReturnPH =  0.1688f;
	
	public const float  TutorialCursorLeftPX =  0.0271f;
	public const float  TutorialCursorLeftPY =  0.3844f;
	public const float  TutorialCursorLeftPW =  0.0771f;
	public const float  TutorialCursorLeftPH =  0.1157f;
	
	public const float  TutorialBtnLeftPX =  0.0042f;
	public const float  TutorialBtnLeftPY =  0.3188f;
	public const float  TutorialBtnLeftPW =  0.1f;
	public const float  TutorialBtnLeftPH =  0.2344f;
	
	public const float  TutorialCursorRightPX =  0.8959f;
	public const float  TutorialCursorRightPY =  0.3844f;
	public const float  TutorialCursorRightPW =  0.0771f;
	public const float  TutorialCursorRightPH =  0.1157f;
	
	public const float  TutorialBtnRightPX =  0.8959f;
	public const float  TutorialBtnRightPY =  0.3188f;
	public const float  TutorialBtnRightPW =  0.1f;
	public const float  TutorialBtnRightPH =  0.2344f;
	
	/// <summary>
	/// Markers are 0.0417 wide with an interval of 0.048. Placed one interval apart from 0.3167,
	/// they leave 0.0063 between them, and the fourth would start at 0.3167 + 3 × 0.048 = 0.4607.
	/// </summary>
	public const float  TutorialBtnPagePX =  0.3167f;
	public const float  TutorialBtnPagePY =  0.9f;
	public const float  TutorialBtnPagePW =  0.0417f;
	public const float  TutorialBtnPagePH =  0.0625f;
	public const float  TutorialBtnPageIntervalW =  0.048f;

	/// <summary>
	/// BtnPlay repeats the title play button's 0.2709 by 0.1782 size, and BtnNext uses the common
	/// 0.1125 by 0.1688 size. Both start at X 0.7209, inside BtnTry's X range.
	/// </summary>
	public const float  TutorialBtnPlayPX =  0.7209f;
	public const float  TutorialBtnPlayPY =  0.8188f;
	public const float  TutorialBtnPlayPW =  0.2709f;
	public const float  TutorialBtnPlayPH =  0.1782f;
	
	public const float  TutorialBtnNextPX =  0.7209f;
	public const float  TutorialBtnNextPY =  0.8313f;
	public const float  TutorialBtnNextPW =  0.1125f;
	public const float  TutorialBtnNextPH =  0.1688f;
	
	
	/// <summary>
	/// The window spans 0.1188..0.8813, centred on 0.5. The text is inset 0.025 on X
	/// (0.1438..0.8563) and 0.0219 on Y (0.7969..0.9688 inside 0.775..0.9907).
	/// </summary>
	public const float  TutorialQuestWindowPX =  0.1188f;
	public const float  TutorialQuestWindowPY =  0.775f;
	public const float  TutorialQuestWindowPW =  0.7625f;
	public const float  TutorialQuestWindowPH =  0.2157f;
	
	public const float  TutorialQuestTxtPX =  0.1438f;
	public const float  TutorialQuestTxtPY =  0.7969f;
	public const float  TutorialQuestTxtPW =  0.7125f;
	public const float  TutorialQuestTxtPH =  0.1719f;
	
	
	
	
	/// <summary>
	/// The icon and count rectangles are offsets within a 0.1375 by 0.2313 window. The icon sits at
	/// 0.0105, 0.0219. The number background spans 0.0584..0.1334 by 0.1313..0.2001, and the number
	/// starts at 0.0855.
	/// </summary>
	public const float  PlayerSmashWindowPX =  0f;
	public const float  PlayerSmashWindowPY =  0f;
	public const float  PlayerSmashWindowPW =  0.1375f;
	public const float  PlayerSmashWindowPH =  0.2313f;
	
	public const float  PlayerSmashIconPX =  0.0105f;
	public const float  PlayerSmashIconPY =  0.0219f;
	public const float  PlayerSmashIconPW =  0.1167f;
	public const float  PlayerSmashIconPH =  0.175f;
	
	public const float  PlayerSmashNumBgPX =  0.0584f;
	public const float  PlayerSmashNumBgPY =  0.1313f;
	public const float  PlayerSmashNumBgPW =  0.075f;
	public const float  PlayerSmashNumBgPH =  0.0688f;
	
	public const float  PlayerSmashNumPX =  0.0855f;
	public const float  PlayerSmashNumPY =  0.1407f;
	public const float  PlayerSmashNumPW =  0.0209f;
	public const float  PlayerSmashNumPH =  0.05f;
	
	/// <summary>
	/// PlayerSmashBasePX 0.06875 is exactly half the player window width 0.1375, and
	/// EnemySmashBasePX 0.04165 is half of 0.0833. These are separate literals, so changing a
	/// window width leaves its base as it was.
	/// </summary>
	public const float  PlayerSmashBasePX =  0.06875f;
	public const float  PlayerSmashBasePY =  0.32f;
	
	public const float  EnemySmashWindowPX =  0f;
	public const float  EnemySmashWindowPY =  0f;
	public const float  EnemySmashWindowPW =  0.0833f;
	public const float  EnemySmashWindowPH =  0.1406f;
	
	public const float  EnemySmashIconPX =  0.0105f;
	public const float  EnemySmashIconPY =  0.0157f;
	public const float  EnemySmashIconPW =  0.0625f;
	public const float  EnemySmashIconPH =  0.0938f;
	
	public const float  EnemySmashBasePX =  0.04165f;
	public const float  EnemySmashBasePY =  0.2271f;
	
	//status
	public const float  StatusHpBasePX =  -0.075f;
	/// <summary>
	/// StatusHpBasePX −0.075 is the only negative value in the class, so code reading these
	/// constants can't count on every value lying in 0..1. The HP background and frame are the same
	/// 0.1334 by 0.0344 rectangle. The bar sits inside at X 0.0271..0.1271 and Y 0.0094..0.0251.
	/// </summary>
	public const float  StatusHpBasePY =  0.075f;
	
	public const float  StatusHpBgPX =  0f;
	public const float  StatusHpBgPY =  0f;
	public const float  StatusHpBgPW =  0.1334f;
	public const float  StatusHpBgPH =  0.0344f;
	
	public const float  StatusHpBarPX =  0.0271f;
	public const float  StatusHpBarPY =  0.0094f;
	public const float  StatusHpBarPW =  0.1f;
	public const float  StatusHpBarPH =  0.0157f;
	
	public const float  StatusHpFramePX =  0f;
	public const float  StatusHpFramePY =  0f;
	public const float  StatusHpFramePW =  0.1334f;
	public const float  StatusHpFramePH =  0.0344f;
	
	/// <summary>
	/// 0.8855 + 0.1146 = 1.0001, flush with the right edge at Y 0.
	/// </summary>
	public const float  BtnInventoryPX =  0.8855f;
	public const float  BtnInventoryPY =  0f;
	public const float  BtnInventoryPW =  0.1146f;
	public const float  BtnInventoryPH =  0.1782f;

	/// <summary>
	/// The number fields sit in a 0.2605 by 0.2813 window. Score: 8 digits × 0.0167 runs from
	/// 0.0792 to 0.2128. Coin: 6 × 0.0167 runs from 0.0459 to 0.1461. Time: TimeDigit 3 × 0.0209
	/// runs from 0.0459 to 0.1086.
	/// </summary>
	public const float StatusWindowPX = 0f;
	public const float StatusWindowPY = 0f;
	public const float StatusWindowPW = 0.2605f;
	public const float StatusWindowPH = 0.2813f;
	public const float StatusLvNumPX = 0.0084f;
	public const float StatusLvNumPY = 0.0209f;
	public const float StatusLvNumPW = 0.0167f;
	public const float StatusLvNumPH = 0.05f;
	public const float StatusScoreNumPX = 0.0792f;
	public const float StatusScoreNumPY = 0.0719f;
	public const float StatusScoreNumPW = 0.0167f;
	public const float StatusScoreNumPH = 0.05f;
	public const float StatusCoinNumPX = 0.0459f;
	public const float StatusCoinNumPY = 0.1282f;
	public const float StatusCoinNumPW = 0.0167f;
	public const float StatusCoinNumPH = 0.05f;
	public const float StatusBarExPX = 0.05f;
	public const float StatusBarExPY = 0.0375f;
	public const float StatusBarExPW = 0.175f;
	public const float StatusBarExPH = 0.0282f;
	public const float StatusTimeNumPX = 0.0459f;
	public const float StatusTimeNumPY = 0.1875f;
	public const float StatusTimeNumPW = 0.0209f;
	public const float StatusTimeNumPH = 0.0625f;
	
	
	/// <summary>
	/// 0.2042 + 0.1563 = 0.3605, which is StageNumPX, so the number follows the label directly.
	/// </summary>
	public const float  StageTxtPX =  0.2042f;
	public const float  StageTxtPY =  0f;
	public const float  StageTxtPW =  0.1563f;
	public const float  StageTxtPH =  0.0625f;
	
	public const float  StageNumPX =  0.3605f;
	public const float  StageNumPY =  0f;
	public const float  StageNumPW =  0.0334f;
	public const float  StageNumPH =  0.0625f;
	
	
	
	/// <summary>
	/// Its 0.6438 width is shared with VSStageName.
	/// </summary>
	public const float  StageNamePX =  0f;
	public const float  StageNamePY =  0.0625f;
	public const float  StageNamePW =  0.6438f;
	public const float  StageNamePH =  0.1f;

	


	
	/// <summary>
	/// Spans 0.2084..0.7918, centred on 0.5.
	/// </summary>
	public const float  TimeOutPX =  0.2084f;
	public const float  TimeOutPY =  0.1344f;
	public const float  TimeOutPW =  0.5834f;
	public const float  TimeOutPH =  0.2344f;
	
	/// <summary>
	/// This group has no position constants. The Max pair is 1.5 times the base pair: 0.6 × 1.5 ≈
	/// 0.9 (stored as 0.90000004) and 0.3407 × 1.5 = 0.51105.
	/// </summary>
	public const float  VSFightPW =  0.6f;
	public const float  VSFightPH =  0.3407f;
	public const float  VSFightMaxPW =  0.90000004f;
	public const float  VSFightMaxPH =  0.51105f;
	
	/// <summary>
	/// Player (0..0.5) and boss (0.5..1.0) split the width in halves. They share Y 0.2938 and
	/// height 0.4532 with the VS text, which spans 0.3498..0.6623 across the join.
	/// </summary>
	public const float  VSTxtPX =  0.3498f;
	public const float  VSTxtPY =  0.2938f;
	public const float  VSTxtPW =  0.3125f;
	public const float  VSTxtPH =  0.4532f;
	
	public const float  VSPlayerPX =  0f;
	public const float  VSPlayerPY =  0.2938f;
	public const float  VSPlayerPW =  0.5f;
	public const float  VSPlayerPH =  0.4532f;
	
	public const float  VSBossPX =  0.5f;
	public const float  VSBossPY =  0.2938f;
	public const float  VSBossPW =  0.5f;
	public const float  VSBossPH =  0.4532f;
	
	public const float  VSStageNamePX =  0.2f;
	public const float  VSStageNamePY =  0.0969f;
	public const float  VSStageNamePW =  0.6438f;
	public const float  VSStageNamePH =  0.1625f;
	
	/// <summary>
	/// Spans 0.2605..0.7397, centred on about 0.5.
	/// </summary>
	public const float  VSEnemyNamePX =  0.2605f;
	public const float  VSEnemyNamePY =  0.7188f;
	public const float  VSEnemyNamePW =  0.4792f;
	public const float  VSEnemyNamePH =  0.1563f;
	
	
	//Result
	public const float  ResultWindowPX =  0f;
	/// <summary>
	/// The result window covers the full 0..1 range on both axes.
	/// </summary>
	public const float  ResultWindowPY =  0f;
	public const float  ResultWindowPW =  1f;
	public const float  ResultWindowPH =  1f;
	
	
	/// <summary>
	/// Same point as VSStageName. No width or height constants with this prefix exist.
	/// </summary>
	public const float  ResultStageNamePX =  0.2f;
	public const float  ResultStageNamePY =  0.0969f;
	/// <summary>
	/// The score label spans 0.3834..0.6209. The score number, ScoreNumDigit 8 × 0.073 = 0.584
	/// wide, runs from 0.2105 to 0.7945.
	/// </summary>
	public const float  ResultScoreTxtPX =  0.3834f;
	public const float  ResultScoreTxtPY =  0.2782f;
	public const float  ResultScoreTxtPW =  0.2375f;
	public const float  ResultScoreTxtPH =  0.1063f;
	public const float  ResultScoreNumPX =  0.2105f;
	public const float  ResultScoreNumPY =  0.3844f;
	public const float  ResultScoreNumPW =  0.073f;
	public const float  ResultScoreNumPH =  0.1563f;
	/// <summary>
	/// Each detail row pairs a 0.2021-wide label at 0.3021 with a number at 0.3021 + 0.2021 =
	/// 0.5042. Rows step by 0.05, equal to their height, through 0.5657, 0.6157, 0.6657 and 0.7157,
	/// so consecutive rows touch.
	/// </summary>
	public const float  ResultHighScoreTxtPX =  0.3021f;
	public const float  ResultHighScoreTxtPY =  0.5657f;
	public const float  ResultHighScoreTxtPW =  0.2021f;
	public const float  ResultHighScoreTxtPH =  0.05f;
	public const float  ResultHighScoreNumPX =  0.5042f;
	public const float  ResultHighScoreNumPY =  0.5657f;
	public const float  ResultHighScoreNumPW =  0.0209f;
	public const float  ResultHighScoreNumPH =  0.05f;
	public const float  ResultRankTxtPX =  0.3021f;
	public const float  ResultRankTxtPY =  0.6157f;
	public const float  ResultRankTxtPW =  0.2021f;
	public const float  ResultRankTxtPH =  0.05f;
	public const float  ResultRankNumPX =  0.5042f;
	public const float  ResultRankNumPY =  0.6157f;
	public const float  ResultRankNumPW =  0.0209f;
	public const float  ResultRankNumPH =  0.05f;
	public const float  ResultCoinTxtPX =  0.3021f;
	public const float  ResultCoinTxtPY =  0.6657f;
	public const float  ResultCoinTxtPW =  0.2021f;
	public const float  ResultCoinTxtPH =  0.05f;
	public const float  ResultCoinNumPX =  0.5042f;
	public const float  ResultCoinNumPY =  0.6657f;
	public const float  ResultCoinNumPW =  0.0209f;
	public const float  ResultCoinNumPH =  0.05f;
	public const float  ResultTreasureTxtPX =  0.3021f;
	public const float  ResultTreasureTxtPY =  0.7157f;
	public const float  ResultTreasureTxtPW =  0.2021f;
	public const float  ResultTreasureTxtPH =  0.05f;
	public const float  ResultTreasureNumPX =  0.5042f;
	public const float  ResultTreasureNumPY =  0.7157f;
	public const float  ResultTreasureNumPW =  0.0229f;
	public const float  ResultTreasureNumPH =  0.05f;
	/// <summary>
	/// Spans 0.5792..0.7876 on X, overlapping the end of the score label, which reaches 0.6209.
	/// </summary>
	public const float  ResultScoreNewPX =  0.5792f;
	public const float  ResultScoreNewPY =  0.2594f;
	public const float  ResultScoreNewPW =  0.2084f;
	public const float  ResultScoreNewPH =  0.1625f;
	public const float  ResultBtnNextPX =  0.723f;
	public const float  ResultBtnNextPY =  0.6282f;
	public const float  ResultBtnNextPW =  0.1125f;
	public const float  ResultBtnNextPH =  0.1688f;
	
	public const float  ResultBtnGreePX =  0.0125f;
	public const float  ResultBtnGreePY =  0.8563f;
	public const float  ResultBtnGreePW =  0.0834f;
	public const float  ResultBtnGreePH =  0.125f;
	
	//ResultTreasure
	public const float  TreasureResult1PX  = 0.0063f;
	/// <summary>
	/// The three slots use the bag-tab X values, 0.1771 apart, and share PY 0.6875. With the
	/// 0.1771-wide window, neighbouring slots touch.
	/// </summary>
	public const float  TreasureResult2PX  = 0.1834f;
	public const float  TreasureResult3PX  = 0.3605f;
	public const float  TreasureResultPY  = 0.6875f;
	
	public const float  TreasureResultBtnNextPX  = 0.8563f;
	public const float  TreasureResultBtnNextPY  = 0.7657f;
	public const float  TreasureResultBtnNextPW  = 0.1125f;
	public const float  TreasureResultBtnNextPH  = 0.1688f;

	/// <summary>
	/// Spans 0.5667..0.8376, and the next button starts after it at 0.8563.
	/// </summary>
	public const float  TreasureResultGetPX  = 0.5667f;
	public const float  TreasureResultGetPY  = 0.7469f;
	public const float  TreasureResultGetPW  = 0.2709f;
	public const float  TreasureResultGetPH  = 0.1875f;

	public const float  TreasureResultWindowPX  = 0f;
	public const float  TreasureResultWindowPY  = 0f;
	public const float  TreasureResultWindowPW  = 0.1771f;
	public const float  TreasureResultWindowPH  = 0.2657f;
	
	/// <summary>
	/// Same 0.0313, 0.0625 inset that the tab icons use inside their tabs.
	/// </summary>
	public const float  TreasureResultIconPX  = 0.0313f;
	public const float  TreasureResultIconPY  = 0.0625f;
	public const float  TreasureResultIconPW  = 0.1167f;
	public const float  TreasureResultIconPH  = 0.175f;

	/// <summary>
	/// Defined from GetCoinNumDigit (4), so changing that also changes this. 4 × 0.0209 = 0.0836
	/// places the number from 0.0459 to 0.1295, inside the 0.1771 window.
	/// </summary>
	public const int TreasureResultNumDigit = GetCoinNumDigit;
	
	public const float  TreasureResultNumPX  = 0.0459f;
	public const float  TreasureResultNumPY  = 0.0125f;
	public const float  TreasureResultNumPW  =  0.0209f;
	public const float  TreasureResultNumPH  =  0.05f;

	
}
