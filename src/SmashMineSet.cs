/*
 * Places one mine at its character's feet and ends itself within the same InitSmash call. Before
 * placing, it destroys one object tagged Mine when 8 or more are found. The spawned SmashMine is
 * initialised with the same owner, type and grade, then coloured for the owner's group.
 */
using UnityEngine;

/// <summary>
/// 地雷設置クラス
/// </summary>
public class SmashMineSet : Smash
{
	// 地雷最大設置数.
	private const int MINE_MAX = 8;


	public GameObject _prefab;	// 3d_mine prefab.


	//============================================================================
	// publicメンバ関数.
	//============================================================================
	/// <summary>
	/// スマッシュ終了.
	/// </summary>
	public override void FinishSmash ()
	{
		base.FinishSmash();
	}
	
	/// <summary>
	/// 初期化.
	/// </summary>
	public override void InitSmash (GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		if ( characterObj ) {
			base.InitSmash(characterObj, smashType, smashGrade);

			// Mineタグをつけた地雷を検索.
			GameObject [] mines = GameObject.FindGameObjectsWithTag("Mine");
			// 既存地雷が最大数を超えたら、古い地雷を削除.
			if ( mines.Length >= MINE_MAX && mines[0] ) {
				// Only the first entry the search returns is removed, and only one per placement.
				// With 8 mines present, the count is back to 8 after the new one is added.
				Destroy(mines[0]);
			}

			// 地雷を生成.
			Vector3 position = characterObj.transform.position;
			// Lowers the mine by half the character's height scale; a character at y 1 with scale
			// y 2 gets a mine at y 0.
			position.y = characterObj.transform.position.y + (-0.5f * characterObj.transform.localScale.y);
			GameObject obj = (GameObject)Instantiate(_prefab, position, Quaternion.identity);
			if ( obj ) {
				// The mine is parented to the stage rather than the character, so it stays where
				// it was put.
				obj.transform.parent = Gm.ctrl._stageTransform;
				if ( _smashGrade == SmashGrade.Super ) {
					obj.transform.localScale *= 2;
				}
				SmashMine smash = obj.GetComponent<SmashMine>();
				if ( smash ) {
					// The mine is initialised before SetMaterial so it already holds its grade
					// when the material is chosen.
					smash.InitSmash(_characterObj, smashType, smashGrade);
					smash.SetMaterial(_character.GetGroupType());
				}
			}

			// 効果音 再生.
			Gm.sound.PlaySE(SE.Put, transform.position);

			// 設置したら、自分を終了.
			FinishSmash();
		}
	}
}
