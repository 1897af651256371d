/*
 * Four colours numbered 0 to 3, where Red at 0 is the default.
 */
using UnityEngine;

public enum PytalType{
	Red=0,
	Yellow=1,
	Green=2,
	Blue=3,
}
