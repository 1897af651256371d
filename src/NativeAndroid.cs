/*
 * Forwards event logging, an OK alert and opening a URL to static methods of the Android Java
 * class NativePlugin; each call creates a new AndroidJavaClass and disposes of it when the call
 * returns.
 */
using UnityEngine;

/**
 * Androidネイティブ: ゲームのAndroidプラグインを呼び出す
 */
public static class NativeAndroid {

	// Androidプラグインのクラス名
	private const string PluginClassName = "NativePlugin";

	// Flurry ログ
	public static void FlurryLogEvent( string event_name )
	{
		using( AndroidJavaClass plugin = new AndroidJavaClass( PluginClassName ) ){
			plugin.CallStatic( "flurryLogEvent", event_name );
		}
	}

	// OKアラート
	public static void ShowOKAlert( string title, string message )
	{
		using( AndroidJavaClass plugin = new AndroidJavaClass( PluginClassName ) ){
			plugin.CallStatic( "showOKAlert", title, message );
		}
	}

	// URL開く
	public static void BrowserConnectURL( string url )
	{
		using( AndroidJavaClass plugin = new AndroidJavaClass( PluginClassName ) ){
			plugin.CallStatic( "browserConnectURL", url );
		}
	}
}
