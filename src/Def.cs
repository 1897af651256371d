/*
 * Holds game-wide constants in one static class: movement ranges, mass and size bases and limits,
 * effect durations, timings for the logo, VS and fight sequences, animation counts, and the
 * ItemBoxType bounds for smash items. All are const except three static fields, which are read at
 * run time.
 */
using UnityEngine;

public static class Def
{
	public const float AlphaMax = 0.5f;
	
	/// <summary>
	/// This is static readonly rather than const, so it is set at type initialisation and cannot be
	/// used where a compile-time constant is required, such as a case label.
	/// </summary>
	public static readonly int kCharacterLayer = 8;
	
	public const int CharacterID_Select = -2;
	public const int CharacterID_Random = -1;
	
	public const float CharacterMoveMagnitudeMin = 0.1f;
	public const float CharacterMoveMagnitudeMax = 0.8f;
	
	/// <summary>
	/// The player magnitude range is 0.3 to 0.8, narrower at the low end than the 0.1 to 0.8
	/// character range above.
	/// </summary>
	public const float PlayerMoveMagnitudeMin = 0.3f;
	public const float PlayerMoveMagnitudeMax = 0.8f;
	
	public const int LifeMax = 1;
	
	public const float SpeedBase = 8.0f;		//基本速度

	public const float MassBase = 40.0f;		//重量
	public const float SizeBase = 1.2f;		//キャラサイズ
	public const float FrictionBase = 0.5f;
	public const float StatusCorrectBase = 1.0f;	//能力補正（基本値）
	public const float SmashCorrectBase = 1.0f;
	
	public const float SpeedMax = 12.0f;
	public const float SizeMax = 3.0f;
	
	/// <summary>
	/// This and ColorDefault are mutable static fields, so an assignment anywhere changes the value
	/// every later reader sees; the rect spans the full 0-to-1 range on both axes.
	/// </summary>
	public static Rect TextureClipDefault = new Rect( 0.0f, 0.0f, 1.0f, 1.0f );
	
	public static Color ColorDefault = new Color( 0.5f, 0.5f, 0.5f, 0.5f );

	public const float DrinkDurationTime = 15.0f;
	public const float PoisonDurationTime = 10.0f;
	
	public const float CapsuleAddNum = 0.022f;
	public const float CapsuleBigScaleMax = 1.0f;
	public const float CapsuleBigDurationTime = 13.0f;
	public const float CapsuleBigMulMass = 1.6f;
	
	public const int ScaleAnimationDefaultCount = 60;
	public const float ScaleAnimationDefaultScale = 0.2f;
	
	public const float ValbenixLogoStartWaitTimeMax = 1.0f;
	public const float ValbenixLogoFadeInTimeMax = 2.0f;
	public const float ValbenixLogoShowTimeMax = 3.5f;
	public const float ValbenixLogoFadeOutTimeMax = 4.5f;
	public const float ValbenixLogoEndWaitTimeMax = 1.0f;
	
	public const float VSCutInTime = 0.9f;		//カットIN時間
	public const float VSTxtInTime = 0.9f;		//テキストIN時間
	public const float VSTxtWaitTime = 0.6f;	//テキスト待機時間
	public const float VSCutOutTime = 0.6f;		//カットOUT時間
	public const float VSEndWaitTime = 0.3f;	//終了待機時間
	
	public const float AppealTime = 2.3f;
	
	public const float FightZoomInTime  = 1.0f;
	public const float FightEndTime = 0.5f;
	
	public const float StatusMessageShowTime = 2.0f;
	public const float StatusMessageFadeoutTime = 1.0f;
	
	public const int TitleMenuLeftAnimationCountMax = 20;
	public const int TitleMenuRightAnimationCountMax = 20;
	
	/// <summary>
	/// Evaluates to 180.
	/// </summary>
	public const int PytalAnimationCountMax = 60 * 3;
	public const int PytalAnimationMin = 0;
	public const int PytalAnimationMax = 3;
	
	/// <summary>
	/// GetSmashType in ItemBoxTypeExt maps both bounds, Wing and Glove, to smash types.
	/// </summary>
	public const ItemBoxType ItemBoxTypeSmashStart = ItemBoxType.Wing;
	public const ItemBoxType ItemBoxTypeSmashEnd = ItemBoxType.Glove;
	
	public const float MotionBlurAmountDefault = 0.8f;
}
