/*
 * キャラクターの種類
 */ 
public enum CharacterType {
	None,
	Penguin,
    Seal,
    Turtle,
    Eskimo,
    Pirate,
    Wolf,
    Mammoth,
    Ghost,
    Zombie,
    WhiteBear,
    Jellyfish,
    HermitCrab,
	Squid,
	Rock,
	/// <summary>
	/// Max is Rock plus one, which equals the number of members before it.
	/// </summary>
	Max = Rock + 1,
}
