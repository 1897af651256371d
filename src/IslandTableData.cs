/*
 * Island shapes, plus a struct that holds one island's shape, enemy table number and battle time.
 */
using UnityEngine;

public enum IslandType
{
	None=0,
	Circle=1,
	Heart=2,		
	Donut=3,
	Star=4,		
	Clover=5,
	Infinity=6,		
	Diagram=7,		
	Hole=8,
	Max=9,
}


public struct IslandTableData{
	
	public IslandType islandType;
	public int enemyTableNo;
	public int battleTime;
}
