/*
 * Member data positions from 1: type, character id, then X, Y and Z.
 */
using UnityEngine;

public enum MemberSnsDataLayout {
	Type = 1,
	CharacterId = 2,
	X = 3,
	Y = 4,
	Z = 5,
}
