using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game as the example does: the splash scene, sign-in, then SceneSns, with saves in a
/// fresh file.</summary>
public static class TestScene
{
	public static string NewPrefsFile()
	{
		string path = Path.Combine(Path.GetTempPath(), "prefs-" + System.Guid.NewGuid().ToString("N") + ".txt");
		return path;
	}

	/// <summary>Runs the start into SceneSns and its first frame (GameSns.GameStart).</summary>
	public static void StartBattle() { StartBattle(NewPrefsFile()); }
	public static void StartBattle(string prefsFile)
	{
		Host.Start(prefsFile);
		Assert.True(Host.RunUntilLoaded("SceneSns", 100));
		Engine.Step();
		Engine.Step();
	}

	/// <summary>Runs frames for the given game seconds.</summary>
	public static void Run(float seconds) { Engine.Run(seconds); }

	/// <summary>Runs frames until the condition holds; false when it does not within the seconds.</summary>
	public static bool RunUntil(System.Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds; t += Time.frameStep) {
			if (condition()) return true;
			Engine.Step();
		}
		return condition();
	}

	public static bool Recorded(string prefix)
	{
		return Engine.record.Exists(l => l.StartsWith(prefix));
	}

	public static void AssertNoException()
	{
		Assert.Null(Engine.record.Find(l => l.StartsWith("exception:")));
	}
}
