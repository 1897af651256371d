/*
 * Number alignment choices, where RightAlign at 0 is the default value.
 */
using UnityEngine;

public enum NumberDrawType{
	RightAlign=0,
	LeftAlign=1,
	Centering=2,
}
