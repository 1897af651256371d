using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The controller's screen helpers: drawing in viewport units, buttons, digit padding,
/// petals, scrolling, status messages and pause.</summary>
public class ScreenTests
{
	/// <summary>The mouse positions below are for the stand-in's 960 x 640 screen.</summary>
	public ScreenTests()
	{
		Screen.width = 960;
		Screen.height = 640;
	}

	/// <summary>The screen helpers the Sns controller inherits but never calls, reached through a
	/// controller of its own (a prefab object, so it does not start as a scene controller).</summary>
	public class Probe : GameController
	{
		public readonly List<string> petals = new List<string>();
		public void SetAnimationCount(int count) { _animationCount = count; }
		public void Scroll(float w, float h) { ScrollExec(w, h); }
		public float ScrollX { get { return GetScrollX(); } }
		protected override void DrawPytalTexture(float x, float y, float w, float h, PytalType type, int animation, float alpha)
		{
			petals.Add(string.Format("{0} {1:F4} {2} {3} {4:F3}", type, x, y >= 0, animation, alpha));
		}
	}

	static Probe NewProbe()
	{
		return GameObject.CreatePrefab("Probe").AddComponent<Probe>();
	}

	static Texture Tex(string name) { return Lib.LoadTexture(Gm.ctrl.GetTextureFolder() + name); }

	static List<Drawn> DrawnNamed(string name)
	{
		return Graphics.drawn.FindAll(d => d.texture != null && d.texture.name == name);
	}

	/// <summary>One frame with the mouse at a screen point (y up), pressed or not.</summary>
	static void Mouse(float x, float y, bool pressed)
	{
		Input.SetMouse(new Vector2(x, y), pressed);
		Engine.Step();
	}

	[Fact]
	public void DrinkShowsItsStatusMessageForTwoSeconds()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		GameObject box = Gm.generator.InstantiateItemBox(ItemBoxType.SpeedDrink, player.transform.position);
		box.GetComponent<ItemBox>().SetItemBoxType(ItemBoxType.SpeedDrink);

		TestScene.Run(0.2f);
		List<Drawn> shown = DrawnNamed("sp");
		Assert.Single(shown);
		Assert.Equal(new Rect(0.1f * Screen.width, 0.09375f * Screen.height, 0.2f * Screen.width, 0.0625f * Screen.height).ToString(), shown[0].rect.ToString());

		TestScene.Run(1.5f);
		Assert.Single(DrawnNamed("sp"));
		TestScene.Run(0.5f);
		Assert.Empty(DrawnNamed("sp"));
	}

	[Theory]
	[InlineData(StatusMessageType.AttackUp, "att")]
	[InlineData(StatusMessageType.DefenseUp, "def")]
	[InlineData(StatusMessageType.LevelUp, "levelup")]
	[InlineData(StatusMessageType.Treasure, "treasurebox")]
	[InlineData(StatusMessageType.None, null)]
	public void StatusMessageDrawsItsImage(StatusMessageType type, string image)
	{
		ClearIsland.Start();

		Gm.ctrl.StartStatusMessage(type);
		Engine.Step();

		List<Drawn> all = Graphics.drawn.FindAll(d => d.rect.y == 0.09375f * Screen.height);
		if (image == null) Assert.Empty(all);
		else Assert.Equal(image, Assert.Single(all).texture.name);
	}

	[Fact]
	public void PauseStopsTheBattleAndHoldsTheStatusMessage()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		player.rigidbody.velocity = new Vector3(3, 0, 0);
		Gm.ctrl.StartStatusMessage(StatusMessageType.AttackUp);
		Vector3 at = player.transform.position;
		float time = Time.time;

		Gm.ctrl.SetPause(true);
		TestScene.Run(5f);

		Assert.True(Gm.ctrl.IsPause());
		Assert.Equal(at, player.transform.position);
		Assert.Equal(time, Time.time);
		Assert.Single(DrawnNamed("att"));

		Gm.ctrl.SetPause(false);
		TestScene.Run(2.1f);
		Assert.False(Gm.ctrl.IsPause());
		Assert.NotEqual(at, player.transform.position);
		Assert.Empty(DrawnNamed("att"));
	}

	[Theory]
	[InlineData(0.5f, 0.5f, 0.1f, 0.1f, true)]
	[InlineData(1.05f, 0.2f, 0.1f, 0.1f, true)]
	[InlineData(-0.1f, -0.1f, 0.1f, 0.1f, true)]
	[InlineData(-0.11f, 0.2f, 0.1f, 0.1f, false)]
	[InlineData(0.2f, 1.2f, 0.1f, 0.1f, false)]
	[InlineData(0.2f, 0.2f, 0f, 0.1f, false)]
	[InlineData(0.2f, 0.2f, 0.1f, -0.1f, false)]
	public void TextureIsDrawnWhileAnyOfItCanBeOnScreen(float px, float py, float pw, float ph, bool drawn)
	{
		ClearIsland.Start();
		Graphics.drawn.Clear();

		Gm.ctrl.DrawTexture(px, py, pw, ph, Tex("att"));

		if (!drawn) Assert.Empty(Graphics.drawn);
		else Assert.Equal(new Rect(px * Screen.width, py * Screen.height, pw * Screen.width, ph * Screen.height).ToString(), Assert.Single(Graphics.drawn).rect.ToString());
	}

	[Fact]
	public void MissingTextureDrawsNothing()
	{
		ClearIsland.Start();
		Graphics.drawn.Clear();

		Gm.ctrl.DrawTexture(0.2f, 0.2f, 0.1f, 0.1f, Lib.LoadTexture("TexturesSns/no_such_image"));

		Assert.Empty(Graphics.drawn);
	}

	[Theory]
	[InlineData(false, 500f, 350f, true)]
	[InlineData(false, 400f, 350f, false)]
	[InlineData(true, 500f, 350f, false)]
	public void ButtonFiresWhenTheTouchIsReleasedOnIt(bool offScreen, float x, float guiY, bool fires)
	{
		ClearIsland.Start();
		float px = offScreen ? 1.2f : 0.5f;
		Mouse(x, 640 - guiY, true);
		Mouse(x, 640 - guiY, false);
		Graphics.drawn.Clear();

		bool pressed = Gm.ctrl.DrawButton(px, 0.5f, 0.1f, 0.15f, Tex("btn_close"), Tex("btn_x_re"), false);

		Assert.Equal(fires, pressed);
		Assert.Equal(offScreen ? 0 : 1, DrawnNamed("btn_close").Count);
	}

	[Fact]
	public void RepeatButtonFiresEveryFrameItIsHeld()
	{
		ClearIsland.Start();
		Mouse(500, 640 - 350, true);
		Assert.True(Gm.ctrl.DrawButton(0.5f, 0.5f, 0.1f, 0.15f, Tex("btn_plus"), Tex("btn_plus"), true));
		Mouse(500, 640 - 350, true);
		Assert.True(Gm.ctrl.DrawButton(0.5f, 0.5f, 0.1f, 0.15f, Tex("btn_plus"), Tex("btn_plus"), true));
		Mouse(500, 640 - 350, false);
		Assert.False(Gm.ctrl.DrawButton(0.5f, 0.5f, 0.1f, 0.15f, Tex("btn_plus"), Tex("btn_plus"), true));
	}

	[Theory]
	[InlineData("7", 3, "  7")]
	[InlineData("1234", 3, "1234")]
	[InlineData("", 2, "  ")]
	[InlineData("7", 0, "7")]
	[InlineData("7", -2, "7")]
	public void DigitsArePaddedOnTheLeftToTheirWidth(string s, int digit, string padded)
	{
		Assert.Equal(padded, NewProbe().SpacePaddingToLeft(s, digit));
	}

	[Fact]
	public void PetalIsDrawnOnceItFallsOntoTheScreen()
	{
		Probe probe = NewProbe();
		// petal 4 starts at y -0.5 and falls 0.0075 a count
		probe.SetAnimationCount(66);
		probe.DrawPytal();
		Assert.DoesNotContain(probe.petals, p => p.StartsWith("Yellow 0.0000"));

		probe.SetAnimationCount(67);
		probe.DrawPytal();
		Assert.Contains(probe.petals, p => p.StartsWith("Yellow 0.0000 True"));
		Assert.DoesNotContain(probe.petals, p => p.Contains(" False "));
	}

	[Theory]
	[InlineData(0, 0, 0.5f)]
	[InlineData(59, 2, 0.5f)]
	[InlineData(60, 0, 0.5f)]
	[InlineData(90, 1, 0.5f)]
	[InlineData(135, 0, 0.25f)]
	[InlineData(180, 0, 0f)]
	public void PetalsTurnEveryTwentyCountsAndFadeAfterNinety(int count, int frame, float alpha)
	{
		Probe probe = NewProbe();
		probe.SetAnimationCount(count);

		probe.DrawPytal();

		Assert.NotEmpty(probe.petals);
		Assert.All(probe.petals, p => Assert.EndsWith(" " + frame + " " + alpha.ToString("F3"), p));
	}

	[Fact]
	public void DragNearTheTopScrollsWithTheFingerWithinItsWidth()
	{
		ClearIsland.Start();
		Probe probe = NewProbe();
		Mouse(480, 600, true);
		probe.Scroll(0.25f, 0.2f);

		Mouse(384, 600, true);
		probe.Scroll(0.25f, 0.2f);
		Assert.Equal(-0.1f, probe.ScrollX, 4);
		Mouse(192, 600, true);
		probe.Scroll(0.25f, 0.2f);
		Assert.Equal(-0.25f, probe.ScrollX, 4);
		Mouse(480, 600, true);
		probe.Scroll(0.25f, 0.2f);

		Assert.Equal(0f, probe.ScrollX, 4);
	}

	[Fact]
	public void PressBelowTheTopBandDoesNotScroll()
	{
		ClearIsland.Start();
		Probe probe = NewProbe();
		Mouse(480, 400, true);
		probe.Scroll(0.25f, 0.2f);

		Mouse(384, 400, true);
		probe.Scroll(0.25f, 0.2f);

		Assert.Equal(0f, probe.ScrollX, 4);
	}

	[Fact]
	public void ReleasedScrollCoastsToAStop()
	{
		ClearIsland.Start();
		Probe probe = NewProbe();
		Mouse(480, 600, true);
		probe.Scroll(1f, 0.2f);
		Mouse(384, 600, false);
		probe.Scroll(1f, 0.2f);
		Assert.Equal(-0.1f, probe.ScrollX, 4);

		Mouse(384, 600, false);
		probe.Scroll(1f, 0.2f);
		// a tenth of the last drag, and a twentieth less each frame after
		Assert.Equal(-0.11f, probe.ScrollX, 4);
		for (int i = 0; i < 100; i++) { Mouse(384, 600, false); probe.Scroll(1f, 0.2f); }
		float stopped = probe.ScrollX;
		Mouse(384, 600, false);
		probe.Scroll(1f, 0.2f);

		Assert.Equal(stopped, probe.ScrollX);
		Assert.InRange(stopped, -0.3f, -0.28f);
	}
}
