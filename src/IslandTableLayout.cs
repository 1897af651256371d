/*
 * Names for island table entries, numbered 0 to 4 from ID to BattleTime.
 */
using UnityEngine;

public enum IslandTableLayout
{
	ID=0,
	IslandDataNum=1,
	IslandType=2,
	EnemyTableNo=3,
	BattleTime=4,
}
