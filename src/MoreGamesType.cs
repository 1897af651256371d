/*
 * Game list entries with implicit values from None at 0 to Max at 3.
 */
using UnityEngine;

public enum MoreGamesType{
	None,
	Normal,
	MarineZoo_1,
	MarineZoo_2,
	Max,
}
