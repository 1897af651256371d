/*
 * Turns an ImageNo value into the asset name string of its image, through one extension method
 * that keeps no state and can be called as no.ToStringExt(). Most members return a fixed literal.
 * The icon, versus-character and enemy-name groups instead compute a number from how far the value
 * lies from the group's first member, then append it to a prefix, so those names depend on the
 * enum's numeric layout. The first switch holds most cases and returns at once. Only values it
 * misses reach a second switch with three Android shop entries, and anything still unmatched
 * yields null.
 */
using UnityEngine;

/// <summary>
/// A static class is required to host a C# extension method. ToStringExt is its only member, and
/// the class holds no fields, so results depend only on the argument.
/// </summary>
public static class ImageNoExt
{
    /// <summary>
    /// 画像番号を文字列に変換する
    /// </summary>
    public static string ToStringExt(this ImageNo no)
    {
        // Every case in this switch ends in a return, so there is no fall-through between groups,
        // and a match here never reaches the second switch. A value that matches nothing leaves
        // this switch and is tried against the second one. C# rejects a duplicate case label
        // within one switch, but nothing stops a member from appearing in both switches; if it
        // did, this first switch would win.
        switch (no)
        {
            // White and TitleMenuBG both return "white", so they load one and the same asset. The
            // mapping is therefore not reversible: an asset name cannot be turned back into a
            // single ImageNo.
            case  ImageNo.White                         : return "white"; //白色テクスチャ
            // The returned string must match the asset's file name exactly, including its mix of
            // hyphens and underscores. A spelling change here breaks the lookup for that image
            // only.
            case  ImageNo.ValbenixLogo                     : return "valbenix_logo"; //制作ロゴ

            // The three status-up messages use short asset names that do not share the "status"
            // prefix used by the status-window images further down.
            case  ImageNo.StatusMessageAttackUp         : return "att"; //ATTACK UP
            case  ImageNo.StatusMessageDefenseUp        : return "def"; //DEFENSE UP
            case  ImageNo.StatusMessageSpeedUp          : return "sp"; //SPEED UP

            // The title background and the Japanese title logo are separate members with separate
            // assets. The logo name carries "jp", but no English logo case appears in this switch.
            case  ImageNo.TitleBG                       : return "title"; //タイトル画面背景

            case  ImageNo.TitleLogoJp                   : return "title_logo_jp"; //フィットタイガーロゴ

            // TitleMenuBG reuses the plain "white" asset rather than a menu-specific image.
            // Changing the texture behind "white" therefore affects both the white texture and the
            // title menu background.
            case  ImageNo.TitleMenuBG                   : return "white"; //タイトル画面メニュー背景

            // TutorialBg maps to "stage-bg", a name that shares nothing with the member name.
            // Searching the project by member name will not find this asset; search by the
            // returned string instead.
            case  ImageNo.TutorialBg                    : return "stage-bg"; //問題背景

            // The weapon images share the "g-item" stem: the player's weapon is the bare stem, the
            // enemy's adds "2", and the number background, wrong-count mark and equipped-weapon
            // indicator add their own suffixes.
            case  ImageNo.PlayerSmash                   : return "g-item"; //味方の武器
            case  ImageNo.EnemySmash                    : return "g-item2"; //敵の武器
            case  ImageNo.SmashNumBg                    : return "g-item_number"; //図形の数の背景
            case  ImageNo.SmashNG                       : return "g-item-ng"; //図形の数不正解
            case  ImageNo.PlayerEquipSmash              : return "g-item_sp"; //味方が装備している武器の種類

            // Pytal and TutorialTxtBG return names ("result-effect", "quest_back") unrelated to
            // their member names, so the asset name is found only through this mapping.
            case  ImageNo.Pytal                         : return "result-effect"; //演出ピタルエフェクト
            case  ImageNo.TutorialTxtBG                 : return "quest_back"; //問題用テキスト背景

            // The stage-start and stage-end overlays use short names: "vs", "vs-stage", "g-fight"
            // and "timeout". The cut-scene frame is "g-cut", sharing the "g-" stem with FIGHT.
            case  ImageNo.VSTxt                         : return "vs"; //ステージ開始時のVSテキスト
            case  ImageNo.VSStage                       : return "vs-stage"; //ステージ開始時のVSステージ画像
            case  ImageNo.Fight                         : return "g-fight"; //ステージ開始時FIGHT!!テキスト
            case  ImageNo.TimeOut                       : return "timeout"; //ゲーム終了時刻に達した際のTIME OVERテキスト
            case  ImageNo.SubCameraFrame                : return "g-cut"; //カットシーン演出フレーム

            // The cut-scene portraits carry their scene number inside the literal (cut1, cut2,
            // cut3). Unlike the icon groups, that number is written by hand and is not derived
            // from the enum value.
            case  ImageNo.Credit                        : return "staffcredit"; //制作スタッフ立ち絵
            case  ImageNo.CutCoin                       : return "cut1_coin"; //カットシーン1立ち絵
            case  ImageNo.CutDropEnemy                  : return "cut2_splash"; //カットシーン2立ち絵
            case  ImageNo.CutHighScore                  : return "cut3_highscore"; //カットシーン3立ち絵

            // The on and off page buttons are two members with two assets. Showing a different
            // state means passing the other member, not changing this method.
            case  ImageNo.BtnPageOn                     : return "btn-page-on"; //ページ切り替えボタンオン
            case  ImageNo.BtnPageOff                    : return "btn-page-off"; //ページ切り替えボタンオフ

            // The title-screen sound button has three states, each with its own asset: all on, BGM
            // off, and all off. No case here covers turning off SE alone.
            case  ImageNo.BtnSoundAllOn                 : return "btn-sound-all-on"; //SE・BGMサウンドON
            case  ImageNo.BtnSoundBgmOff                : return "btn-sound-bgm-off"; //BGMサウンドOFF
            case  ImageNo.BtnSoundAllOff                : return "btn-sound-all-off"; //SE・BGMサウンドOFF

            case  ImageNo.BtnGree                       : return "btn_gree"; //GREE公式サイトリンクボタン

            // Several title buttons map to names that differ from their members. BtnTutorial gives
            // "btn-help", BtnSetting gives "btn-insidelink" and BtnNext gives "btn-progress".
            case  ImageNo.BtnTutorial                   : return "btn-help"; //タイトル画面：チュートリアルボタン
            case  ImageNo.BtnCredit                     : return "btn-credit"; //タイトル画面：クレジットボタン
            case  ImageNo.BtnSetting                    : return "btn-insidelink"; //タイトル画面：設定ボタン
            case  ImageNo.BtnNext                       : return "btn-progress"; //引き継ぎボタン

            // BtnBack and BtnReturn are both back buttons but return different assets
            // ("btn_shop_return" and "btn-return"). Swapping one member for the other changes the
            // image shown.
            case  ImageNo.BtnBack                       : return "btn_shop_return"; //もどるボタン

            case  ImageNo.BtnReturn                     : return "btn-return"; //もどるボタン（旧）
            // The arrow and try buttons in the question view reuse the "btn-help" stem of the
            // tutorial button, which marks them as part of the same help screen.
            case  ImageNo.BtnRight                      : return "btn-help-right"; //問題：右矢印ボタン
            case  ImageNo.BtnLeft                       : return "btn-help-left"; //問題：左矢印ボタン
            case  ImageNo.BtnTutorialTry                : return "btn-tutorial-try"; //問題：ためしにプレイボタン
            case  ImageNo.BtnPlay                       : return "btn-play"; //プレイボタン
            // The title screen and the in-game inventory use two different item-list button
            // assets, selected by separate members.
            case  ImageNo.BtnTitleInventory             : return "btn_itemlist_title"; //アイテム一覧ボタン
            case  ImageNo.BtnInventory                  : return "btn_itemlist"; //アイテム一覧ボタン
            case  ImageNo.BtnClose                      : return "btn_close"; //アイテム一覧から抜けるボタン
            case  ImageNo.BtnNG                         : return "btn_x_re"; //選択キャンセルボタン
            case  ImageNo.BtnOutIsland                  : return "btn_out"; //島を出るボタン
            case  ImageNo.BtnMinus                      : return "btn_minus"; //－ボタン
            case  ImageNo.BtnPlus                       : return "btn_plus"; //＋ボタン
            // The language variants are distinct members. This method never reads a language
            // setting, so the caller must pick the Jp or En member itself.
            case  ImageNo.BtnJpOutIsland                : return "btn_jp_out"; //JP版 島を出るボタン
            case  ImageNo.BtnJpBuy                      : return "btn_jp_buy"; //JP版 購入ボタン
            case  ImageNo.BtnJpUse                      : return "btn_jp_use"; //JP版 使うボタン
            case  ImageNo.BtnJpSelect                   : return "btn_jp_select"; //JP版 選択ボタン

            // The English set mirrors the Japanese set one for one, differing only by "en" in
            // place of "jp" in the asset name.
            case  ImageNo.BtnEnOutIsland                : return "btn_en_out"; //EN版 島を出るボタン
            case  ImageNo.BtnEnBuy                      : return "btn_en_buy"; //EN版 購入ボタン
            case  ImageNo.BtnEnUse                      : return "btn_en_use"; //EN版 使うボタン
            case  ImageNo.BtnEnSelect                   : return "btn_en_select"; //EN版 選択ボタン

            // The highlighted buttons use a "bth-" prefix rather than "btn-". The wide variant's
            // name ends in "160", while its member name says only "Wide".
            case  ImageNo.BtnHighlight                  : return "bth-btn"; //強調ボタン
            case  ImageNo.BtnHighlightWide              : return "bth-btn160"; //強調ボタン(横長)
            case  ImageNo.BthTitlePlay                  : return "bth-play"; //強調プレイボタン

            //アイテムアイコン
            case  ImageNo.IconC11:case ImageNo.IconC12:case ImageNo.IconC13:case ImageNo.IconC14:case ImageNo.IconC15:
            // The numbered name comes from the enum's numeric value, not from the digits in the
            // member name. Subtracting 60 and adding 11 means value 60 gives 11, formatted as
            // "icon_t011". Inserting, removing or reordering enum members inside this range shifts
            // every name produced here.
            case  ImageNo.IconC16:case ImageNo.IconC17:case ImageNo.IconC18:case ImageNo.IconC19:case ImageNo.IconC20:
            // Only members listed as case labels reach the computed return. A value that lies
            // numerically inside the range but is not listed falls through to null, even though
            // the formula could name it.
            case  ImageNo.IconC21:case ImageNo.IconC22:case ImageNo.IconC23:case ImageNo.IconC24:case ImageNo.IconC25:
            case  ImageNo.IconC26:case ImageNo.IconC27:case ImageNo.IconC28:case ImageNo.IconC29:case ImageNo.IconC30:
            // The digits in a member name matter only if the enum keeps them in step. IconC49
            // yields "icon_t049" only when its enum value is exactly 38 above IconC11's. If it sat
            // right after IconC30, it would yield "icon_t031".
            case  ImageNo.IconC49:case ImageNo.IconC50:case ImageNo.IconC51:case ImageNo.IconC52:case ImageNo.IconC53:
            // In "{0,0:D3}", an alignment of 0 adds no padding. D3 sets a minimum of three digits
            // filled with leading zeros, so 11 becomes "011", 5 would become "005", and 1000 would
            // stay "1000" with nothing cut off.
            case  ImageNo.IconC54:case ImageNo.IconC55:case ImageNo.IconC56:case ImageNo.IconC57:case ImageNo.IconC58:
                //アイコンオフセット : 60
                return "icon_t" + string.Format( "{0,0:D3}", ( (int)no - (int)ImageNo.IconC11 + 11 ) );

            //味方キャラ画像
            case  ImageNo.VSPlayerC1:case ImageNo.VSPlayerC2:case ImageNo.VSPlayerC3:case ImageNo.VSPlayerC4:case ImageNo.VSPlayerC5:case ImageNo.VSPlayerC6:
            // This group subtracts VSPlayerC1 and adds 1, so the first member gives "vs-b-t001".
            // VSPlayerC10 gives "vs-b-t010" only if the ten members are consecutive in the enum.
            case  ImageNo.VSPlayerC7:case ImageNo.VSPlayerC8:case ImageNo.VSPlayerC9:case ImageNo.VSPlayerC10:
                //画像名オフセット : 108
                return "vs-b-t" + string.Format( "{0,0:D3}", ( (int)no - (int)ImageNo.VSPlayerC1 + 1 ) );

            // VSPlayerC71 gets a literal name rather than the formula. Moving it into the case
            // group above would make its number depend on its distance from VSPlayerC1 instead of
            // being fixed at 071.
            case  ImageNo.VSPlayerC71: return "vs-b-t071";

            //敵キャラ画像
            case  ImageNo.VSBossC11:case ImageNo.VSBossC12:case ImageNo.VSBossC13:case ImageNo.VSBossC14:case ImageNo.VSBossC15:
            // The boss group adds 11 to the distance from VSBossC11, with the same three-digit
            // padding. The upper run starts at C48 here, while the icon group's upper run starts
            // at C49.
            case  ImageNo.VSBossC16:case ImageNo.VSBossC17:case ImageNo.VSBossC18:case ImageNo.VSBossC19:case ImageNo.VSBossC20:
            case  ImageNo.VSBossC21:case ImageNo.VSBossC22:case ImageNo.VSBossC23:case ImageNo.VSBossC24:case ImageNo.VSBossC25:
            case  ImageNo.VSBossC26:case ImageNo.VSBossC27:case ImageNo.VSBossC28:case ImageNo.VSBossC29:case ImageNo.VSBossC30:
            // VSBossC48 yields "vs-r-t048" only when its enum value is 37 above VSBossC11's. In
            // this group, as in the icon group, a gap in the enum values is what lets the number
            // jump from 30 to 48.
            case  ImageNo.VSBossC48:case ImageNo.VSBossC49:case ImageNo.VSBossC50:case ImageNo.VSBossC51:case ImageNo.VSBossC52:
            case  ImageNo.VSBossC53:case ImageNo.VSBossC54:case ImageNo.VSBossC55:case ImageNo.VSBossC56:case ImageNo.VSBossC57:
            // VSBossC58 closes the boss list. Members added after it are named by this formula
            // only if they are also added as case labels and keep the enum spacing.
            case  ImageNo.VSBossC58:
                //画像名オフセット : 119
                return "vs-r-t" + string.Format( "{0,0:D3}", ( (int)no - (int)ImageNo.VSBossC11 + 11 ) );

            // The Japanese enemy-name group concatenates the int straight onto the prefix with no
            // D3 format, so there is no zero padding. The first member gives "txt_jp_enemy_11", a
            // two-digit result, unlike the padded "icon_t011".
            case  ImageNo.TxtJp_EnemyNameC11:case ImageNo.TxtJp_EnemyNameC12:case ImageNo.TxtJp_EnemyNameC13:case ImageNo.TxtJp_EnemyNameC14:case ImageNo.TxtJp_EnemyNameC15:
            case  ImageNo.TxtJp_EnemyNameC16:case ImageNo.TxtJp_EnemyNameC17:case ImageNo.TxtJp_EnemyNameC18:case ImageNo.TxtJp_EnemyNameC19:case ImageNo.TxtJp_EnemyNameC20:
            case  ImageNo.TxtJp_EnemyNameC21:case ImageNo.TxtJp_EnemyNameC22:case ImageNo.TxtJp_EnemyNameC23:case ImageNo.TxtJp_EnemyNameC24:case ImageNo.TxtJp_EnemyNameC25:
            case  ImageNo.TxtJp_EnemyNameC26:case ImageNo.TxtJp_EnemyNameC27:case ImageNo.TxtJp_EnemyNameC28:case ImageNo.TxtJp_EnemyNameC29:case ImageNo.TxtJp_EnemyNameC30:
            // Like the boss group, the upper run starts at C48. TxtJp_EnemyNameC48 gives
            // "txt_jp_enemy_48" only if its enum value is 37 above that of TxtJp_EnemyNameC11.
            case  ImageNo.TxtJp_EnemyNameC48:case ImageNo.TxtJp_EnemyNameC49:case ImageNo.TxtJp_EnemyNameC50:case ImageNo.TxtJp_EnemyNameC51:case ImageNo.TxtJp_EnemyNameC52:
            case  ImageNo.TxtJp_EnemyNameC53:case ImageNo.TxtJp_EnemyNameC54:case ImageNo.TxtJp_EnemyNameC55:case ImageNo.TxtJp_EnemyNameC56:case ImageNo.TxtJp_EnemyNameC57:
            // TxtJp_EnemyNameC58 is the last member routed to the Japanese enemy-name formula.
            case  ImageNo.TxtJp_EnemyNameC58:
                //画像名オフセット : 167
                return "txt_jp_enemy_" + ( (int)no - (int)ImageNo.TxtJp_EnemyNameC11 + 11 );

            // The English group measures from its own first member, TxtEn_EnemyNameC11, so it
            // yields the same numbers as the Japanese group only if both runs have the same
            // spacing in the enum.
            case  ImageNo.TxtEn_EnemyNameC11:case ImageNo.TxtEn_EnemyNameC12:case ImageNo.TxtEn_EnemyNameC13:case ImageNo.TxtEn_EnemyNameC14:case ImageNo.TxtEn_EnemyNameC15:
            case  ImageNo.TxtEn_EnemyNameC16:case ImageNo.TxtEn_EnemyNameC17:case ImageNo.TxtEn_EnemyNameC18:case ImageNo.TxtEn_EnemyNameC19:case ImageNo.TxtEn_EnemyNameC20:
            case  ImageNo.TxtEn_EnemyNameC21:case ImageNo.TxtEn_EnemyNameC22:case ImageNo.TxtEn_EnemyNameC23:case ImageNo.TxtEn_EnemyNameC24:case ImageNo.TxtEn_EnemyNameC25:
            case  ImageNo.TxtEn_EnemyNameC26:case ImageNo.TxtEn_EnemyNameC27:case ImageNo.TxtEn_EnemyNameC28:case ImageNo.TxtEn_EnemyNameC29:case ImageNo.TxtEn_EnemyNameC30:
            case  ImageNo.TxtEn_EnemyNameC48:case ImageNo.TxtEn_EnemyNameC49:case ImageNo.TxtEn_EnemyNameC50:case ImageNo.TxtEn_EnemyNameC51:case ImageNo.TxtEn_EnemyNameC52:
            case  ImageNo.TxtEn_EnemyNameC53:case ImageNo.TxtEn_EnemyNameC54:case ImageNo.TxtEn_EnemyNameC55:case ImageNo.TxtEn_EnemyNameC56:case ImageNo.TxtEn_EnemyNameC57:
            // TxtEn_EnemyNameC58 closes the English group. Its result, like the Japanese one, is
            // an unpadded integer after "txt_en_enemy_".
            case  ImageNo.TxtEn_EnemyNameC58:
                //画像名オフセット : 215
                return "txt_en_enemy_" + ( (int)no - (int)ImageNo.TxtEn_EnemyNameC11 + 11 );

            // The number images are fixed literals from 1 to 7. No member here maps to 0, 8 or 9,
            // and no formula derives them.
            case  ImageNo.Number1                       : return "number_1"; //1
            case  ImageNo.Number2                       : return "number_2"; //2
            case  ImageNo.Number3                       : return "number_3"; //3
            case  ImageNo.Number4                       : return "number_4"; //4
            case  ImageNo.Number5                       : return "number_5"; //5
            case  ImageNo.Number6                       : return "number_6"; //6
            case  ImageNo.Number7                       : return "number_7"; //7

            // The status-window images mix prefixes: the frame is "vs-frame", the level-up and
            // treasure messages carry no prefix, and the gauges start with "status_".
            case  ImageNo.StatusWindow                  : return "vs-frame"; //ステータスウィンドウ
            case  ImageNo.StatusLv                      : return "status_ex"; //ステータスウィンドウ 経験値テキスト
            case  ImageNo.StatusBarBG                   : return "status_bg_bar"; //ステータスウィンドウ 経験値ゲージ背景
            case  ImageNo.StatusBarEx                   : return "status_ex_bar"; //ステータスウィンドウ 経験値ゲージ
            case  ImageNo.StatusMessageLevelUp          : return "levelup"; //味方レベルアップメッセージ
            case  ImageNo.StatusMessageTreasure         : return "treasurebox"; //宝箱ゲットメッセージ

            // StatusHp maps to "status_hp_enemy", so the HP label asset is the enemy variant even
            // though the member name says nothing about enemies.
            case  ImageNo.StatusHp                      : return "status_hp_enemy"; //ステータスウィンドウ 敵HP表記
            case  ImageNo.StatusBarHp                   : return "status_hp_bar"; //ステータスウィンドウ HPゲージ

            // The inventory icons use a "list_" prefix plus a category code: "c_" for characters,
            // "s_" for weapons, "ss_" for super weapons, "up_" for power-ups and "e_" for
            // enhancements. Recovery items use the word "recovery" in place of a code.
            case  ImageNo.CharacterPenguin              : return "list_c_penguin"; //キャラアイコン
            case  ImageNo.CharacterSeal                 : return "list_c_seal";
            case  ImageNo.CharacterTurtle               : return "list_c_turtle";
            case  ImageNo.CharacterEskimo               : return "list_c_eskimo";
            case  ImageNo.CharacterPirate               : return "list_c_pirate";
            case  ImageNo.CharacterWolf                 : return "list_c_wolf";
            case  ImageNo.CharacterMammoth              : return "list_c_mammoth";
            case  ImageNo.CharacterGhost                : return "list_c_ghost";
            case  ImageNo.CharacterZombie               : return "list_c_zombie";
            case  ImageNo.CharacterWhiteBear            : return "list_c_whitebear";
            case  ImageNo.CharacterDaemonBear           : return "list_c_daemonbear";

            // Plain weapon icons exist only in the list set. The shop set further down has
            // super-weapon and power-up images but no plain "shop_s_" weapon entries.
            case  ImageNo.SmashWing                     : return "list_s_wing";
            case  ImageNo.SmashBomber                   : return "list_s_bomber";
            case  ImageNo.SmashMine                     : return "list_s_mine";
            case  ImageNo.SmashIce                      : return "list_s_ice";
            case  ImageNo.SmashCannon                   : return "list_s_cannon";
            case  ImageNo.SmashDrill                    : return "list_s_drill";
            case  ImageNo.SmashHammer                   : return "list_s_hammer";
            case  ImageNo.SmashTornado                  : return "list_s_tornado";
            case  ImageNo.SmashBat                      : return "list_s_bat";
            case  ImageNo.SmashGlove                    : return "list_s_glove";

            // Each super weapon has its own "list_ss_" asset, separate from the plain weapon with
            // the same shape name.
            case  ImageNo.SmashSuperWing                : return "list_ss_wing";
            case  ImageNo.SmashSuperBomber              : return "list_ss_bomber";
            case  ImageNo.SmashSuperMine                : return "list_ss_mine";
            case  ImageNo.SmashSuperIce                 : return "list_ss_ice";
            case  ImageNo.SmashSuperCannon              : return "list_ss_cannon";
            case  ImageNo.SmashSuperDrill               : return "list_ss_drill";
            case  ImageNo.SmashSuperHammer              : return "list_ss_hammer";
            case  ImageNo.SmashSuperTornado             : return "list_ss_tornado";
            case  ImageNo.SmashSuperBat                 : return "list_ss_bat";
            case  ImageNo.SmashSuperGlove               : return "list_ss_glove";

            // The power-up order differs from the weapon order, which is harmless here because
            // each case returns its own literal and no formula depends on position.
            case  ImageNo.PowerupBomber                 : return "list_up_bomber"; //ボンバーアイコン
            case  ImageNo.PowerupBat                    : return "list_up_bat";
            case  ImageNo.PowerupHammer                 : return "list_up_hammer";
            case  ImageNo.PowerupIce                    : return "list_up_ice";
            case  ImageNo.PowerupDrill                  : return "list_up_drill";
            case  ImageNo.PowerupMine                   : return "list_up_mine";
            case  ImageNo.PowerupCannon                 : return "list_up_cannon";
            case  ImageNo.PowerupGlove                  : return "list_up_glove";
            case  ImageNo.PowerupWing                   : return "list_up_wing";
            case  ImageNo.PowerupTornado                : return "list_up_tornado";

            // The stat and coin power-ups share the "list_up_" prefix with the weapon power-ups.
            // The coin colours are written as a "_red" or "_blue" suffix.
            case  ImageNo.PowerupAttack                 : return "list_up_attack";
            case  ImageNo.PowerupDefense                : return "list_up_defense";
            case  ImageNo.PowerupCoinRed                : return "list_up_coin_red";
            case  ImageNo.PowerupCoinBlue               : return "list_up_coin_blue";

            case  ImageNo.RecoveryHeart                 : return "list_recovery_heart";
            case  ImageNo.RecoveryFish                  : return "list_recovery_fish";

            // The enhancement item names drop the "enhance" word and keep only "e_" before the
            // item name.
            case  ImageNo.EnhanceStrongDrink            : return "list_e_strong_drink"; //ポワポワ飲料
            case  ImageNo.EnhanceSuperCapsule           : return "list_e_super_capsule"; //スーパーカプセル
            case  ImageNo.EnhanceMagnet                 : return "list_e_magnet"; //マグネット

            // The shop versions mirror the list versions, with "shop_" in place of "list_" and the
            // same category codes. They are separate members returning separate assets.
            case  ImageNo.ShopSmashSuperWing            : return "shop_ss_wing";
            case  ImageNo.ShopSmashSuperBomber          : return "shop_ss_bomber";
            case  ImageNo.ShopSmashSuperMine            : return "shop_ss_mine";
            case  ImageNo.ShopSmashSuperIce             : return "shop_ss_ice";
            case  ImageNo.ShopSmashSuperCannon          : return "shop_ss_cannon";
            case  ImageNo.ShopSmashSuperDrill           : return "shop_ss_drill";
            case  ImageNo.ShopSmashSuperHammer          : return "shop_ss_hammer";
            case  ImageNo.ShopSmashSuperTornado         : return "shop_ss_tornado";
            case  ImageNo.ShopSmashSuperBat             : return "shop_ss_bat";
            case  ImageNo.ShopSmashSuperGlove           : return "shop_ss_glove";

            // The shop power-up block follows the same order as the list power-up block, one
            // literal per member.
            case  ImageNo.ShopPowerupBomber             : return "shop_up_bomber"; //ボンバーアイコン
            case  ImageNo.ShopPowerupBat                : return "shop_up_bat";
            case  ImageNo.ShopPowerupHammer             : return "shop_up_hammer";
            case  ImageNo.ShopPowerupIce                : return "shop_up_ice";
            case  ImageNo.ShopPowerupDrill              : return "shop_up_drill";
            case  ImageNo.ShopPowerupMine               : return "shop_up_mine";
            case  ImageNo.ShopPowerupCannon             : return "shop_up_cannon";
            case  ImageNo.ShopPowerupGlove              : return "shop_up_glove";
            case  ImageNo.ShopPowerupWing               : return "shop_up_wing";
            case  ImageNo.ShopPowerupTornado            : return "shop_up_tornado";

            case  ImageNo.ShopPowerupAttack             : return "shop_up_attack";
            case  ImageNo.ShopPowerupDefense            : return "shop_up_defense";
            case  ImageNo.ShopPowerupCoinRed            : return "shop_up_coin_red";
            case  ImageNo.ShopPowerupCoinBlue           : return "shop_up_coin_blue";

            // The shop recovery and enhancement entries complete the shop mirror of the inventory
            // list icons.
            case  ImageNo.ShopRecoveryHeart             : return "shop_recovery_heart";
            case  ImageNo.ShopRecoveryFish              : return "shop_recovery_fish";

            case  ImageNo.ShopEnhanceStrongDrink        : return "shop_e_strong_drink"; //ポワポワ飲料
            case  ImageNo.ShopEnhanceSuperCapsule       : return "shop_e_super_capsule"; //スーパーカプセル
            case  ImageNo.ShopEnhanceMagnet             : return "shop_e_magnet"; //マグネット

            // Coin uses a hyphen ("list-coin") while its neighbours use underscores. The exact
            // separator must match the asset file.
            case  ImageNo.Coin                          : return "list-coin"; //コイン
            case  ImageNo.InventoryBg                   : return "list_bg"; //アイテム一覧画面の背景
            case  ImageNo.InventoryItemBg               : return "list_back"; //アイテム一覧画面の枠内
            // InventoryCross returns the bare name "cross", with no "list_" prefix.
            case  ImageNo.InventoryCross                : return "cross"; //決定確認時の交差枠内
            case  ImageNo.InventoryLogoCharacter        : return "list_logo_character"; //キャラクターアイテムロゴ
            case  ImageNo.InventoryLogoPowerup          : return "list_logo_powerup"; //パワーアップアイテムロゴ
            // The weapon category is stored under the word "weapon" in asset names (logo and tabs)
            // even though the members say "Smash".
            case  ImageNo.InventoryLogoSmash            : return "list_logo_weapon"; //図形武器アイテムロゴ
            case  ImageNo.InventoryLogoItem             : return "list_logo_item"; //アイテムアイテムロゴ
            // Each inventory tab has a separate on and off asset; the tab state is chosen by
            // passing the matching member.
            case  ImageNo.InventoryTabCharacterOn       : return "tab_on_character"; //アイテムタブ：ON
            case  ImageNo.InventoryTabCharacterOff      : return "tab_off_character"; //アイテムタブ：OFF
            case  ImageNo.InventoryTabPowerupOn         : return "tab_on_powerup"; //アイテムタブ：ON
            case  ImageNo.InventoryTabPowerupOff        : return "tab_off_powerup"; //アイテムタブ：OFF
            case  ImageNo.InventoryTabSmashOn           : return "tab_on_weapon"; //アイテムタブ：ON
            case  ImageNo.InventoryTabSmashOff          : return "tab_off_weapon"; //アイテムタブ：OFF
            case  ImageNo.InventoryTabItemOn            : return "tab_on_item"; //アイテムタブ：ON
            case  ImageNo.InventoryTabItemOff           : return "tab_off_item"; //アイテムタブ：OFF
            // InventoryTabSound returns "sound-on", a single image with no off counterpart among
            // these cases.
            case  ImageNo.InventoryTabSound             : return "sound-on"; //アイテムタブ：SOUND用：ON

            // The inventory sound frame has its own three-state set, separate from the title
            // buttons at "btn-sound-*". Changing one set does not change the other.
            case  ImageNo.InventorySoundAllOn           : return "list-sound-all-on"; //SOUND用フレーム SE・BGMサウンドON
            case  ImageNo.InventorySoundBgmOff          : return "list-sound-bgm-off"; //SOUND用フレーム SE・BGMサウンドOFF
            case  ImageNo.InventorySoundAllOff          : return "list-sound-all-off"; //SOUND用フレーム SE・BGMサウンドOFF
            case  ImageNo.InventoryLevelBg              : return "list_level_back"; //アイテム詳細画面、上の棒の背景
            case  ImageNo.InventoryLevelBar             : return "list_level_bar"; //アイテム詳細画面、上の棒、青いのバー
            case  ImageNo.InventoryLevelTxt             : return "list_level_lv"; //アイテム詳細画面、上の棒、LVテキスト
            case  ImageNo.InventoryLevelMax             : return "list_level_max"; //アイテム詳細画面、上の棒、LV最大時に出るテキスト
            case  ImageNo.InventoryHaveMax              : return "list_max"; //アイテム詳細画面、下の持個数表示左
            // The buy-count background in the item detail view uses a "shop_" asset name despite
            // its Inventory member name.
            case  ImageNo.InventoryBuyNumBg             : return "shop_cross_back"; //アイテム詳細画面、下 購入時枠無し背景
            // The confirmation window frames use names unrelated to their members ("cautionw",
            // "heart_frame", "list_window").
            case  ImageNo.FrameWinOutIsland             : return "cautionw"; //アイテム一覧 島を出るかどうか確認画面 背景
            case  ImageNo.FrameWinUse                   : return "heart_frame"; //アイテム一覧 体力回復アイテム使用確認窓
            case  ImageNo.FrameWinNotUseHeart           : return "list_window"; //アイテム一覧 体力不足時の動作確認ダイアログ

            // The two section logos share the "list_logo_" prefix with the category logos above.
            case  ImageNo.LogoContinue          : return "list_logo_continue"; //アイテム一覧：装備ロゴ(先頭)
            case  ImageNo.LogoTutorial          : return "list_logo_tutorial"; //アイテム一覧：チュートリアルロゴ(先頭)

            // PriceCrystal and UnitCrystal return the non-Android assets. The Android variants are
            // separate members handled in the second switch, and the caller must choose between
            // them.
            case  ImageNo.CoinFrame             : return "point_back"; //ショップ コインの枠
            case  ImageNo.PriceFrame            : return "shop_number_back"; //ショップ 価格の枠
            case  ImageNo.PriceCrystal          : return "sc_s"; //ショップ 価格 クリスタル
            case  ImageNo.PriceCoin             : return "pcoin_s"; //ショップ 価格 コイン
            case  ImageNo.UnitCrystal           : return "list_sc"; //ショップ 値段単位 クリスタル
            case  ImageNo.UnitCoin              : return "list_pt"; //ショップ 単位 コイン

            // The result window assets mix "result_" and "result-" separators, and
            // ResultTreasureBg uses the spelling "tresureflame" exactly as the asset does.
            case  ImageNo.ResultWindow          : return "result_bg"; //エビフライゲットウィンドウ
            case  ImageNo.ResultScoreNew        : return "result-new"; //エビフライゲットウィンドウ高得点テキスト
            case  ImageNo.ResultTreasureBg      : return "result_tresureflame"; //エビフライゲットウィンドウ宝箱フレーム
            case  ImageNo.ResultGet             : return "result-get"; //エビフライゲットウィンドウゲットテキスト

            // The Japanese item-name text assets use hyphens throughout, with a "txt-jp-" prefix
            // and the same category words as the list icons.
            case  ImageNo.TxtJp_CharacterPenguin    : return "txt-jp-chara-penguin"; //キャラ アイテム画像名表示
            case  ImageNo.TxtJp_CharacterSeal       : return "txt-jp-chara-seal";
            case  ImageNo.TxtJp_CharacterTurtle     : return "txt-jp-chara-turtle";
            case  ImageNo.TxtJp_CharacterEskimo     : return "txt-jp-chara-eskimo";
            case  ImageNo.TxtJp_CharacterPirate     : return "txt-jp-chara-pirate";
            case  ImageNo.TxtJp_CharacterWolf       : return "txt-jp-chara-wolf";
            case  ImageNo.TxtJp_CharacterMammoth    : return "txt-jp-chara-mammoth";
            case  ImageNo.TxtJp_CharacterGhost      : return "txt-jp-chara-ghost";
            case  ImageNo.TxtJp_CharacterZombie     : return "txt-jp-chara-zombie";
            case  ImageNo.TxtJp_CharacterWhiteBear  : return "txt-jp-chara-whitebear";
            case  ImageNo.TxtJp_CharacterDaemonBear : return "txt-jp-chara-daemonbear";

            case  ImageNo.TxtJp_PowerupBomber       : return "txt-jp-powerup-bomber"; //パワーアップ アイテム画像名表示
            case  ImageNo.TxtJp_PowerupBat          : return "txt-jp-powerup-bat";
            case  ImageNo.TxtJp_PowerupHammer       : return "txt-jp-powerup-hammer";
            case  ImageNo.TxtJp_PowerupIce          : return "txt-jp-powerup-ice";
            case  ImageNo.TxtJp_PowerupDrill        : return "txt-jp-powerup-drill";
            case  ImageNo.TxtJp_PowerupMine         : return "txt-jp-powerup-mine";
            case  ImageNo.TxtJp_PowerupCannon       : return "txt-jp-powerup-cannon";
            case  ImageNo.TxtJp_PowerupGlove        : return "txt-jp-powerup-glove";
            case  ImageNo.TxtJp_PowerupWing         : return "txt-jp-powerup-wing";
            case  ImageNo.TxtJp_PowerupTornado      : return "txt-jp-powerup-tornado";
            case  ImageNo.TxtJp_PowerupAttack       : return "txt-jp-powerup-attack";
            case  ImageNo.TxtJp_PowerupDefense      : return "txt-jp-powerup-defense";
            case  ImageNo.TxtJp_PowerupCoinRed      : return "txt-jp-powerup-coin-red";
            case  ImageNo.TxtJp_PowerupCoinBlue     : return "txt-jp-powerup-coin-blue";

            // Only super weapons have Japanese name text assets here; plain weapons have none.
            case  ImageNo.TxtJp_SmashSuperBomber    : return "txt-jp-ss-bomber"; //必殺技 アイテム画像名表示
            case  ImageNo.TxtJp_SmashSuperBat       : return "txt-jp-ss-bat";
            case  ImageNo.TxtJp_SmashSuperHammer    : return "txt-jp-ss-hammer";
            case  ImageNo.TxtJp_SmashSuperIce       : return "txt-jp-ss-ice";
            case  ImageNo.TxtJp_SmashSuperDrill     : return "txt-jp-ss-drill";
            case  ImageNo.TxtJp_SmashSuperMine      : return "txt-jp-ss-mine";
            case  ImageNo.TxtJp_SmashSuperCannon    : return "txt-jp-ss-cannon";
            case  ImageNo.TxtJp_SmashSuperGlove     : return "txt-jp-ss-glove";
            case  ImageNo.TxtJp_SmashSuperWing      : return "txt-jp-ss-wing";
            case  ImageNo.TxtJp_SmashSuperTornado   : return "txt-jp-ss-tornado";

            case  ImageNo.TxtJp_RecoveryHeart       : return "txt-jp-recovery-heart"; //回復 アイテム画像名表示
            case  ImageNo.TxtJp_RecoveryFish        : return "txt-jp-recovery-fish";

            // The enhancement name texts drop the category word and use "txt-jp-" plus the item
            // name alone.
            case  ImageNo.TxtJp_EnhanceStrongDrink  : return "txt-jp-strong-drink"; //強化 アイテム画像名表示 ポワポワ飲料
            case  ImageNo.TxtJp_EnhanceSuperCapsule : return "txt-jp-super-capsule"; //          アイテム画像名表示 スーパーカプセル
            case  ImageNo.TxtJp_EnhanceMagnet       : return "txt-jp-magnet"; //               アイテム画像名表示 マグネット

            case  ImageNo.TxtJp_CautionOutIsland    : return "txt-jp-out"; //島を出るかどうか確認画面 テキスト

            // The tutorial texts run 1 to 7, with extra "t" variants for steps 4, 5 and 6. Each is
            // a separate literal, not derived from a number.
            case  ImageNo.TxtJp_Tutorial_1          : return "txt-jp-sns-tutorial-1"; //チュートリアルテキスト 扉を開けて探検だ
            case  ImageNo.TxtJp_Tutorial_2          : return "txt-jp-sns-tutorial-2"; //チュートリアルテキスト ジャンプだ
            case  ImageNo.TxtJp_Tutorial_3          : return "txt-jp-sns-tutorial-3"; //チュートリアルテキスト 近づかれると危ないぞ・体力が見えたぞ!
            case  ImageNo.TxtJp_Tutorial_4          : return "txt-jp-sns-tutorial-4"; //チュートリアルテキスト 敵に近づくと戦闘開始！フィットで敵を減らすのだ！
            case  ImageNo.TxtJp_Tutorial_4t         : return "txt-jp-sns-tutorial-4t"; //          テキスト 次は、形合わせだ！
            case  ImageNo.TxtJp_Tutorial_5          : return "txt-jp-sns-tutorial-5"; //           テキスト 攻撃が当たる瞬間に、チャンスアタックボタンを押すと特別な攻撃が出るぞ
            case  ImageNo.TxtJp_Tutorial_5t         : return "txt-jp-sns-tutorial-5t"; //          テキスト すれ違いが起こるかも？
            case  ImageNo.TxtJp_Tutorial_6          : return "txt-jp-sns-tutorial-6"; //           テキスト 敵が多い？じゃあ、大技だ
            case  ImageNo.TxtJp_Tutorial_6t         : return "txt-jp-sns-tutorial-6t"; //          テキスト 必殺技ゲージいっぱいでストロングを使うと、必殺技が使えるぞ！
            case  ImageNo.TxtJp_Tutorial_7          : return "txt-jp-sns-tutorial-7"; //           テキスト 何ごともなく終わるときもあるぞ、また来いよ！

            // The three quest texts are numbered literals with no link to the enum values.
            case  ImageNo.TxtJp_Quest_1             : return "txt-jp-quest-1"; //              あそんだ宝箱を再プレイ
            case  ImageNo.TxtJp_Quest_2             : return "txt-jp-quest-2"; //              あそんだよこどりを再プレイ
            case  ImageNo.TxtJp_Quest_3             : return "txt-jp-quest-3"; //              あそんだバトルを再プレイ

            // NameDonut maps to "doughnut", spelled differently from its member. Circle and Hole
            // are distinct members with distinct assets.
            case  ImageNo.TxtJp_NameCircle    : return "txt_jp_name_circle"; //             図形の名前：○
            case  ImageNo.TxtJp_NameHeart     : return "txt_jp_name_heart"; //              図形の名前：♡
            case  ImageNo.TxtJp_NameDonut     : return "txt_jp_name_doughnut"; //           図形の名前：◎
            case  ImageNo.TxtJp_NameStar      : return "txt_jp_name_star"; //               図形の名前：☆
            case  ImageNo.TxtJp_NameClover    : return "txt_jp_name_clover"; //             図形の名前：♧
            case  ImageNo.TxtJp_NameInfinity  : return "txt_jp_name_infinity"; //           図形の名前：∽
            case  ImageNo.TxtJp_NameDiagram   : return "txt_jp_name_diagram"; //            図形の名前：╋
            case  ImageNo.TxtJp_NameHole      : return "txt_jp_name_hole"; //               図形の名前：○

            // The remove-equipment and active labels use "list_jp_" and "shop_jp_" prefixes rather
            // than "txt-jp-".
            case  ImageNo.TxtJp_RemoveEquip         : return "list_jp_takeoff"; //アイテム一覧画面：装備テキスト
            case  ImageNo.TxtJp_Active              : return "shop_jp_active"; //ショップ画面：使用中テキスト

            case  ImageNo.TxtJp_NotUseHeart         : return "txt-jp-recovery-heart-notice"; //体力不足時のダイアログテキスト

            // The result texts carry the TxtEn prefix but return names without any language
            // marker, and no Japanese result-text cases appear here.
            case  ImageNo.TxtEn_ResultScore         : return "result-score"; //リザルト 得点
            case  ImageNo.TxtEn_ResultHighScore     : return "result-highscore"; //リザルト ハイスコア
            case  ImageNo.TxtEn_ResultRanking       : return "result-ranking"; //リザルト ランキング
            case  ImageNo.TxtEn_ResultGetPoint      : return "result-getpoint"; //リザルト ゲットポイント
            case  ImageNo.TxtEn_ResultTreasure      : return "result-treasure"; //リザルト タカラモノ

            // The English item-name texts mirror the Japanese block with "txt-en-" in place of
            // "txt-jp-". Each pair must be kept in step by hand.
            case  ImageNo.TxtEn_CharacterPenguin    : return "txt-en-chara-penguin"; //キャラ アイテム画像名表示
            case  ImageNo.TxtEn_CharacterSeal       : return "txt-en-chara-seal";
            case  ImageNo.TxtEn_CharacterTurtle     : return "txt-en-chara-turtle";
            case  ImageNo.TxtEn_CharacterEskimo     : return "txt-en-chara-eskimo";
            case  ImageNo.TxtEn_CharacterPirate     : return "txt-en-chara-pirate";
            case  ImageNo.TxtEn_CharacterWolf       : return "txt-en-chara-wolf";
            case  ImageNo.TxtEn_CharacterMammoth    : return "txt-en-chara-mammoth";
            case  ImageNo.TxtEn_CharacterGhost      : return "txt-en-chara-ghost";
            case  ImageNo.TxtEn_CharacterZombie     : return "txt-en-chara-zombie";
            case  ImageNo.TxtEn_CharacterWhiteBear  : return "txt-en-chara-whitebear";
            case  ImageNo.TxtEn_CharacterDaemonBear : return "txt-en-chara-daemonbear";

            case  ImageNo.TxtEn_PowerupBomber     : return "txt-en-powerup-bomber"; //パワーアップ アイテム画像名表示
            case  ImageNo.TxtEn_PowerupBat        : return "txt-en-powerup-bat";
            case  ImageNo.TxtEn_PowerupHammer     : return "txt-en-powerup-hammer";
            case  ImageNo.TxtEn_PowerupIce        : return "txt-en-powerup-ice";
            case  ImageNo.TxtEn_PowerupDrill      : return "txt-en-powerup-drill";
            case  ImageNo.TxtEn_PowerupMine       : return "txt-en-powerup-mine";
            case  ImageNo.TxtEn_PowerupCannon     : return "txt-en-powerup-cannon";
            case  ImageNo.TxtEn_PowerupGlove      : return "txt-en-powerup-glove";
            case  ImageNo.TxtEn_PowerupWing       : return "txt-en-powerup-wing";
            case  ImageNo.TxtEn_PowerupTornado    : return "txt-en-powerup-tornado";
            case  ImageNo.TxtEn_PowerupAttack     : return "txt-en-powerup-attack";
            case  ImageNo.TxtEn_PowerupDefense    : return "txt-en-powerup-defense";
            case  ImageNo.TxtEn_PowerupCoinRed    : return "txt-en-powerup-coin-red";
            case  ImageNo.TxtEn_PowerupCoinBlue   : return "txt-en-powerup-coin-blue";

            // As in the Japanese set, only super weapons have English name text assets.
            case  ImageNo.TxtEn_SmashSuperBomber  : return "txt-en-ss-bomber"; //必殺技 アイテム画像名表示
            case  ImageNo.TxtEn_SmashSuperBat     : return "txt-en-ss-bat";
            case  ImageNo.TxtEn_SmashSuperHammer  : return "txt-en-ss-hammer";
            case  ImageNo.TxtEn_SmashSuperIce     : return "txt-en-ss-ice";
            case  ImageNo.TxtEn_SmashSuperDrill   : return "txt-en-ss-drill";
            case  ImageNo.TxtEn_SmashSuperMine    : return "txt-en-ss-mine";
            case  ImageNo.TxtEn_SmashSuperCannon  : return "txt-en-ss-cannon";
            case  ImageNo.TxtEn_SmashSuperGlove   : return "txt-en-ss-glove";
            case  ImageNo.TxtEn_SmashSuperWing    : return "txt-en-ss-wing";
            case  ImageNo.TxtEn_SmashSuperTornado : return "txt-en-ss-tornado";

            case  ImageNo.TxtEn_RecoveryHeart   : return "txt-en-recovery-heart"; //回復 アイテム画像名表示
            case  ImageNo.TxtEn_RecoveryFish    : return "txt-en-recovery-fish";

            case  ImageNo.TxtEn_EnhanceStrongDrink : return "txt-en-strong-drink"; //強化 アイテム画像名表示 ポワポワ飲料
            case  ImageNo.TxtEn_EnhanceSuperCapsule : return "txt-en-super-capsule"; //          アイテム画像名表示 スーパーカプセル
            case  ImageNo.TxtEn_EnhanceMagnet   : return "txt-en-magnet"; //               アイテム画像名表示 マグネット

            // The island exit text and the English tutorial texts follow the Japanese structure
            // and numbering.
            case  ImageNo.TxtEn_CautionOutIsland    : return "txt-en-out"; //島を出るかどうか確認画面 テキスト

            case  ImageNo.TxtEn_Tutorial_1          : return "txt-en-sns-tutorial-1"; //チュートリアルテキスト 扉を開けて探検だ
            case  ImageNo.TxtEn_Tutorial_2          : return "txt-en-sns-tutorial-2"; //チュートリアルテキスト ジャンプだ
            case  ImageNo.TxtEn_Tutorial_3          : return "txt-en-sns-tutorial-3"; //チュートリアルテキスト 近づかれると危ないぞ・体力が見えたぞ!
            case  ImageNo.TxtEn_Tutorial_4          : return "txt-en-sns-tutorial-4"; //チュートリアルテキスト 敵に近づくと戦闘開始！フィットで敵を減らすのだ！
            case  ImageNo.TxtEn_Tutorial_4t         : return "txt-en-sns-tutorial-4t"; //          テキスト 次は、形合わせだ！
            case  ImageNo.TxtEn_Tutorial_5          : return "txt-en-sns-tutorial-5"; //           テキスト 攻撃が当たる瞬間に、チャンスアタックボタンを押すと特別な攻撃が出るぞ
            case  ImageNo.TxtEn_Tutorial_5t         : return "txt-en-sns-tutorial-5t"; //          テキスト 同時に敵をタッチするとテンポアップ！
            case  ImageNo.TxtEn_Tutorial_6          : return "txt-en-sns-tutorial-6"; //           テキスト 敵が多い？じゃあ、大技だ
            case  ImageNo.TxtEn_Tutorial_6t         : return "txt-en-sns-tutorial-6t"; //          テキスト 必殺技ゲージいっぱいでストロングを使うと、必殺技が使えるぞ！
            case  ImageNo.TxtEn_Tutorial_7          : return "txt-en-sns-tutorial-7"; //           テキスト 何ごともなく終わるときもあるぞ、また来いよ！

            // The English quest and shape-name texts match the Japanese cases one for one,
            // including the "doughnut" spelling.
            case  ImageNo.TxtEn_Quest_1             : return "txt-en-quest-1"; //              あそんだ宝箱を再プレイ
            case  ImageNo.TxtEn_Quest_2             : return "txt-en-quest-2"; //              あそんだよこどりを再プレイ
            case  ImageNo.TxtEn_Quest_3             : return "txt-en-quest-3"; //              あそんだバトルを再プレイ

            case  ImageNo.TxtEn_NameCircle    : return "txt_en_name_circle"; //             図形の名前：○
            case  ImageNo.TxtEn_NameHeart     : return "txt_en_name_heart"; //              図形の名前：♡
            case  ImageNo.TxtEn_NameDonut     : return "txt_en_name_doughnut"; //           図形の名前：◎
            case  ImageNo.TxtEn_NameStar      : return "txt_en_name_star"; //               図形の名前：☆
            case  ImageNo.TxtEn_NameClover    : return "txt_en_name_clover"; //             図形の名前：♧
            case  ImageNo.TxtEn_NameInfinity  : return "txt_en_name_infinity"; //           図形の名前：∽
            case  ImageNo.TxtEn_NameDiagram   : return "txt_en_name_diagram"; //            図形の名前：╋
            case  ImageNo.TxtEn_NameHole      : return "txt_en_name_hole"; //               図形の名前：○

            // The English remove-equipment and active labels use "list_en_" and "shop_en_",
            // mirroring the Japanese ones.
            case  ImageNo.TxtEn_RemoveEquip         : return "list_en_takeoff"; //アイテム一覧画面：装備テキスト
            case  ImageNo.TxtEn_Active              : return "shop_en_active"; //ショップ画面：使用中テキスト

            case  ImageNo.TxtEn_NotUseHeart         : return "txt-en-recovery-heart-notice"; //体力不足時のダイアログテキスト

            // The tutorial illustrations exist only for steps 1, 2, 3, 5 and 7; no illustration
            // case is given for steps 4 or 6.
            case  ImageNo.TutorialIllust_1          : return "illust-sns-tutorial-1"; //チュートリアル画像 扉を開けて探検だ
            case  ImageNo.TutorialIllust_2          : return "illust-sns-tutorial-2"; //チュートリアル画像 ジャンプだ
            case  ImageNo.TutorialIllust_3          : return "illust-sns-tutorial-3"; //チュートリアル画像 近づかれると危ないぞ・体力が見えたぞ!
            case  ImageNo.TutorialIllust_5          : return "illust-sns-tutorial-5"; //チュートリアル画像 攻撃が当たる瞬間に、チャンスアタックボタンを押すと特別な攻撃が出るぞ
            case  ImageNo.TutorialIllust_7          : return "illust-sns-tutorial-7"; //チュートリアル画像 何ごともなく終わるときもあるぞ、また来いよ！

            // The MoreGames buttons are three numbered literals with an underscore-separated
            // "btn_" prefix.
            case  ImageNo.MoreGames_1               : return "btn_moregames_1"; // MoreGames画像
            case  ImageNo.MoreGames_2               : return "btn_moregames_2"; // MoreGames画像
            case  ImageNo.MoreGames_3               : return "btn_moregames_3"; // MoreGames画像
        }

        // This switch is reached only when the first switch returned nothing. Its three Android
        // shop cases give the same result they would give inside the first switch.
        switch( no ){
        // The Android price icon is a different asset ("acoin_s") from PriceCrystal's "sc_s". The
        // Android unit labels split by language, while the non-Android UnitCrystal has a single
        // asset.
        case  ImageNo.PriceCrystalAndroid     : return "acoin_s"; //ショップ 価格 クリスタル Android用
        case  ImageNo.UnitCrystalJpAndroid    : return "list_jp_sc"; //ショップ 値段単位 クリスタル JP Android用
        case  ImageNo.UnitCrystalEnAndroid    : return "list_en_sc"; //ショップ 値段単位 クリスタル EN Android用

        // An unmatched value breaks out of this switch to the final return.
        default:
            break;
        }

        // Null is the result for every value that matched no case, including an integer cast to
        // ImageNo that names no listed member. Callers must check for null before using the name.
        return null;
    }
}
