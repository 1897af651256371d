/*
 * Wraps device-specific features behind static methods. Every method except IsJapaneseLanguage and
 * the four Game Center methods starts by returning in the Unity editor. On a device, the Flurry
 * event, the OK alert and opening a URL are passed to NativeAndroid, while the other methods do
 * nothing after that check.
 */
using UnityEngine;
using System;
using Gree;

/**
 * ネイティブ機能
 */
public class Native : MonoBehaviour {
	
	// ネイティブ初期化
	public static void InitNativeController()
	{
		// In the editor this and the methods with the same check return before any native call.
		if( Application.isEditor ){ return; }
	}
		
	// Flurry ログ
	public static void FlurryLogEvent( string event_name )
	{
		if( Application.isEditor ){ return; }
		// The event name is passed through unchanged.
		NativeAndroid.FlurryLogEvent( event_name );
	}
	
	// admob バナー表示
	public static void AdShow()
	{
		if( Application.isEditor ){ return; }
	}
	
	// admob バナー非表示
	public static void AdHide()
	{
		if( Application.isEditor ){ return; }	
	}
	
	// ランキングダッシュボード起動
	public static void GameCenterShowLeaderboard()
	{
	}
	// アチーブメントダッシュボード起動
	public static void GameCenterShowAchievements()
	{
	}
	// GKリーダーボードにスコアを送信
	public static void GameCenterSendLeaderboard( string category, int score )
	{
	}
	// GKアチーブメントを達成
	public static void GameCenterSendAchivement( string identifier, float progress )
	{
	}
	
	// Androidネイティブ：OKアラート
	public static void ShowOKAlert( string title, string message )
	{
		if( Application.isEditor ){ return; }
		// Title and message go to the native alert as given.
		NativeAndroid.ShowOKAlert( title, message );
	}
	
	// レビュー促進アラートビュー
	public static void ReviewAlertShow( string url )
	{
		if( Application.isEditor ){ return; }
	}
	
	// iOSの使用言語が日本語ならtrueを返す
	public static bool IsJapaneseLanguage()
	{
		// The SystemLanguage enum name is compared as text, so every language other than Japanese,
		// including Unknown, returns false.
		if( Application.systemLanguage.ToString().CompareTo( "Japanese" ) == 0) {
			return true;
		}
		return false;
	}
	
	// ランチャー表示
	public static void ValbenixLauncherShow( bool isPopup )
	{
		if( Application.isEditor ){ return; }
	}
	
	// URL開く
	public static void BrowserConnectURL( string url )
	{
		if( Application.isEditor ){ return; }
		// The URL is handed to the native side as given.
		NativeAndroid.BrowserConnectURL( url );
	}
	
}
