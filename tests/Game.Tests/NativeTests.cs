/*
 * Checks what the Native calls send to the Android device plugin: each call appears as a
 * NativePlugin line in Engine.record. It also checks that only the Japanese system language counts
 * as Japanese, and that every analytics event other than None has a name of its own.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Native forwards to the device plugin (NativeAndroid) and checks the system language.</summary>
public class NativeTests
{
	[Fact]
	public void AnalyticsAlertAndUrlReachTheDevicePlugin()
	{
		TestScene.StartBattle();

		// GetName turns the enum value into the event name that appears in the record.
		Native.FlurryLogEvent(FlurryEvent.TutorialStart.GetName());
		Native.ShowOKAlert("Title", "Message");
		Native.BrowserConnectURL("http://sns.example/");

		Assert.Contains("android: NativePlugin.flurryLogEvent(TUTORIAL_START)", Engine.record);
		Assert.Contains("android: NativePlugin.showOKAlert(Title, Message)", Engine.record);
		Assert.Contains("android: NativePlugin.browserConnectURL(http://sns.example/)", Engine.record);
	}

	[Fact]
	public void JapaneseOnlyForTheJapaneseSystemLanguage()
	{
		// The system language is restored in finally, so later tests see the original value.
		SystemLanguage saved = Application.systemLanguage;
		try {
			Application.systemLanguage = SystemLanguage.Japanese;
			Assert.True(Native.IsJapaneseLanguage());
			Application.systemLanguage = SystemLanguage.English;
			Assert.False(Native.IsJapaneseLanguage());
			Application.systemLanguage = SystemLanguage.Chinese;
			Assert.False(Native.IsJapaneseLanguage());
		}
		finally {
			Application.systemLanguage = saved;
		}
	}

	[Fact]
	public void EveryAnalyticsEventHasItsOwnName()
	{
		HashSet<string> names = new HashSet<string>();

		foreach (FlurryEvent e in System.Enum.GetValues(typeof(FlurryEvent))) {
			if (e == FlurryEvent.None) continue;
			Assert.NotNull(e.GetName());
			// HashSet.Add returns false for a repeated name, and the failure message shows which
			// enum value repeats it.
			Assert.True(names.Add(e.GetName()), e.ToString());
		}
	}
}
