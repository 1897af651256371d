/*
 * キャラクター用テーブルのレイアウト
 */
public enum CharacterTableLayout {
	/// <summary>
	/// Starts at one, because column zero holds the row's table number, which CharacterTable checks
	/// first.
	/// </summary>
	CharacterType = 1,
	TextureNo = 2,
	Attack = 3,
	Defense = 4,
	SmashAttack = 5,
	SmashDefense = 6,
	HpMax = 7,
	Speed = 8,
	Mass = 9,
	Size = 10,
	Friction = 11,
	Exp = 12,
	Coin = 13,
	EnableItemSmash = 14,
	SkillSmashLevel = 15
}
