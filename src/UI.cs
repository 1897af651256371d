/*
 * Collects UI layout constants, all within 0 to 1 with the full screen set to 1 by 1, plus three
 * mutable window colours. Several groups divide the unit range into equal cells.
 */
using UnityEngine;

public static class UI
{
	public const float NumberGX = 0f;
	public const float NumberGY = 0f;
	/// <summary>
	/// Ten cells of width 0.1 fill the unit width, so cell n starts at n times 0.1.
	/// </summary>
	public const float NumberGW = 0.1f;
	public const float NumberGH = 1f;
	
	public const float PytalGW = 0.25f;
	public const float PytalGH = 0.25f;

	public const float PytalGX = 0f;
	/// <summary>
	/// The four Y values step by PytalGH: 0.75, 0.5, 0.25 and 0 give four rows 0.25 high that cover
	/// 0 to 1 without overlap.
	/// </summary>
	public const float PytalRedGY = 0.75f;
	public const float PytalYellowGY = 0.5f;
	public const float PytalGreenGY = 0.25f;
	public const float PytalBlueGY = 0f;

	public const float ScreenW = 1f;
	public const float ScreenH = 1f;
	
	public const float ScreenHalfW = 0.5f;
	public const float ScreenHalfH = 0.5f;
	
	public const float BgPX = 0f;
	public const float BgPY = 0f;
	public const float BgPW = 1f;
	public const float BgPH = 1f;
	public const float AdPX = 0.1667f;
	public const float AdPY = 0.85f;
	
	public static Color MenuWindowColor = new Color( 0f, 0f, 0f, 0.1f );
	public static Color TitleMenuWindowColor = new Color( 0f, 0f, 0.2f, 0.3f );
	public static Color TutorialQuestWindowColor = new Color( 0.25f, 0.0f, 0.0f, 0.3f );

	/// <summary>
	/// Four rows and four columns of 0.25 each tile the unit square exactly, since 4 times 0.25 is
	/// 1.
	/// </summary>
	public const int SeaTileRow = 4;
	public const int SeaTileCol = 4;
	public const float SeaTilePX = 0f;
	public const float SeaTilePY = 0f;
	public const float SeaTilePW = 0.25f;
	public const float SeaTilePH = 0.25f;

	/// <summary>
	/// The small, middle and big sizes all keep a width-to-height ratio near 2:3, for example 0.1
	/// by 0.15.
	/// </summary>
	public const float PytalSmallPW = 0.0667f;
	public const float PytalSmallPH = 0.1f;

	public const float PytalMiddlePW = 0.0834f;
	public const float PytalMiddlePH = 0.125f;

	public const float PytalBigPW = 0.1f;
	public const float PytalBigPH = 0.15f;

	public const float StatusMessagePW = 0.2f;
	public const float StatusMessagePH = 0.0625f;

	public const float StatusMessagePX = 0.1f;
	public const float StatusMessagePY = 0.09375f;

	public const float MemberIconPX = 0.934f;
	public const float MemberIconPY = 0.9f;

	public const float MemberIconBasePX = 0.010377778f;
	public const float MemberIconBasePY = 0.01f;

	public const float MemberIconPW = 0.0667f;
	public const float MemberIconPH = 0.1f;
	
	public const float LockOnW = 0.12f;
	public const float LockOnH = 0.16f;
	
	public const float BtnLockOffPX = 0.8688f;
	public const float BtnLockOffPY = 0.8f;

	public const float BtnLockOffPW = 0.1f;
	public const float BtnLockOffPH = 0.15f;
	
	/// <summary>
	/// An X of 0.7 plus a width of 0.3 puts the frame's right edge at exactly 1.
	/// </summary>
	public const float SubCameraFramePX = 0.7f;
	public const float SubCameraFramePY = 0f;
	public const float SubCameraFramePW = 0.3f;
	public const float SubCameraFramePH = 0.3f;

	public const float BtnPW = 0.1f;
	public const float BtnPH = 0.15f;
}
