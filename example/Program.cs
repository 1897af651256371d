// The example: plays the host. It builds the splash scene, runs frames until the game loads "SceneSns",
// builds that scene and runs it for SECONDS of game time, printing once a game second each member and
// what the stand-ins recorded.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		float seconds = args.Length > 0 ? float.Parse(args[0], CultureInfo.InvariantCulture) : 60f;
		Host.Start();
		if (!Host.RunUntilLoaded("SceneSns", 300)) {
			Host.PrintRecord();
			Console.WriteLine("SceneSns was not loaded");
			return 1;
		}
		Engine.Step();
		Host.PrintStage();
		Host.PrintRecord();
		int frames = (int)Math.Round(seconds / Time.frameStep);
		int perSecond = (int)Math.Round(1f / Time.frameStep);
		for (int i = 1; i <= frames; i++) {
			Host.Autoplay();
			Engine.Step();
			if (i % perSecond == 0) {
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "--- {0:F0} s  mode {1} state {2}  motion blur {3}", Time.time, Gm.ctrl.GetGameMode(),
					Gm.ctrl.GetGameModeState(), Camera.main.GetComponent<MotionBlur>().enabled ? "on" : "off"));
				Host.PrintMembers();
				Host.PrintRecord();
			}
		}
		return 0;
	}
}
