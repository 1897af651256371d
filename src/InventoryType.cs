/// <summary>
/// Inventory categories, where values 5–7 are bag versions of Smash, Item and Powerup (2–4).
/// </summary>
public enum InventoryType
{
	None=0,
	Character=1,
	Smash=2,
	Item=3,
	Powerup=4,
	BagSmash=5,
	BagItem=6,
	BagPowerup=7,
}
