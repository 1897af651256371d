using UnityEngine;

/*
 * キャラクターのデータ
 */
public struct CharacterData
{
    /// <summary>
    /// The all-zero struct is what GetCharacterData returns for unknown numbers.
    /// </summary>
    public CharacterType characterType;        //キャラクターの種類
    public int textureNo;                      //テクスチャのNO
    public float attack;                       //基本攻撃力
    public float defense;                      //基本防御
    public float smashAttack;                  //スマッシュの攻撃力
    public float smashDefense;                 //スマッシュの防御力
    public float HpMax;                        //HP最大
    public float speed;                        //移動速度
    public float mass;                         //質量
    public float size;                         //サイズ 0.0 ～
    public float friction;                     //摩擦 0.0f～ 大きすぎると、コントローラーの移動にヒックがかかる
    public int exp;                            //フィニッシュボーナスの経験値
    public int coin;                           //コインの個数
    public bool enableGetItem;                 //アイテムを獲得できるかどうか
    /// <summary>
    /// Read from the SkillSmashLevel column and cast to SmashGrade without a range check.
    /// </summary>
    public SmashGrade skillSmashGrade;         //スキル時のスマッシュレベル
}
