/*
 * Drives the main camera through a running scene and checks where it sits and which image effects
 * are on. Each test starts a scene through TestScene or ClearIsland and advances simulated time
 * with TestScene.Run or RunUntil. It then compares Camera.main's transform with an offset from the
 * player or a point, using AssertNear and AssertLooksAt. Enabled reads the enabled flag of an
 * effect behaviour on the main camera, and the weather tests read the Skybox material name after
 * SetSkybox.
 */
using UnityEngine;
using Xunit;

/// <summary>The main camera's states (trace, smash, fall, result, orbits), weather and effects.</summary>
public class CameraTests
{
	/// <summary>
	/// Evaluated on every access, so it follows whichever camera is main in the scene the current
	/// test has started.
	/// </summary>
	static Transform Cam { get { return Camera.main.transform; } }

	/// <summary>
	/// Distance is Euclidean, so the tolerance bounds the combined miss over all three axes, not
	/// each axis alone.
	/// </summary>
	static void AssertNear(Vector3 expected, Vector3 actual, float tolerance)
	{
		Assert.True(Vector3.Distance(expected, actual) < tolerance, "expected " + expected + ", was " + actual);
	}

	static void AssertLooksAt(Vector3 target)
	{
		// Passes when the forward axis is within one degree of the direction from camera to
		// target; the distance to the target is not checked.
		Assert.True(Vector3.Angle(Cam.forward, target - Cam.position) < 1f, "looks along " + Cam.forward);
	}

	/// <summary>
	/// If the main camera has no T, GetComponent gives null and reading enabled throws, which fails
	/// the test.
	/// </summary>
	static bool Enabled<T>() where T : MonoBehaviour { return Camera.main.GetComponent<T>().enabled; }

	[Fact]
	public void CameraFollowsThePlayerFromBehindAndAbove()
	{
		// A fixed seed makes the battle start the same way on every run.
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();
		GameObject player = Gm.ctrl.GetPlayerObj();
		player.transform.position = new Vector3(3, 1, -4);

		TestScene.Run(2f);

		// The expected position is the player's position plus the fixed trace offset, for example
		// (3,1,-4) plus CharacterTraceCameraDistance, with a 45 degree downward pitch.
		AssertNear(player.transform.position + MainCameraController.CharacterTraceCameraDistance, Cam.position, 0.01f);
		Assert.Equal(45f, Cam.eulerAngles.x, 1);
	}

	[Fact]
	public void PlayersBatTakesOverTheCameraAndFlaresOnAHit()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		CharacterSns rival = ClearIsland.Spawn(CharacterId.Penguin, GroupType.Red, player.transform.position + new Vector3(0, 0, 1.6f));
		TestScene.Run(0.3f);
		// Facing the rival makes the bat swing connect, and that hit switches the flares on.
		player.transform.LookAt(rival.transform.position);
		Assert.False(Enabled<BloomAndLensFlares>());

		player.UseSmash(SmashType.Bat, SmashGrade.Normal);
		TestScene.Run(0.3f);
		// During the swing the camera sits 1.5 up and 4.5 back in world axes, at a shallower 25
		// degree pitch than the 45 of the trace view.
		AssertNear(player.transform.position + new Vector3(0, 1.5f, -4.5f), Cam.position, 0.01f);
		Assert.Equal(25f, Cam.eulerAngles.x, 1);
		Assert.True(Enabled<BloomAndLensFlares>());

		// A further half second ends the smash, so the camera must be back on the trace offset
		// with the flares off.
		TestScene.Run(0.5f);
		Assert.False(player.IsUsingSmash());
		Assert.False(Enabled<BloomAndLensFlares>());
		AssertNear(player.transform.position + MainCameraController.CharacterTraceCameraDistance, Cam.position, 0.01f);
	}

	[Fact]
	public void PlayersFallSwitchesToTheBlurredFallCameraUntilTheResult()
	{
		ClearIsland.Start();
		Character player = ClearIsland.Player;
		player.transform.position = new Vector3(0, 1, -13);

		Assert.True(TestScene.RunUntil(() => !player.IsAlive(), 3f));
		TestScene.Run(0.1f);
		Assert.True(Enabled<MotionBlur>());
		// dir is the player's local left plus up in world space. Scaling (1,4,7) by it weights
		// each world axis separately: for an unrotated player dir is (-1,1,0) and the offset is
		// (-1,4,0).
		Vector3 dir = player.transform.TransformDirection(Vector3.left) + player.transform.TransformDirection(Vector3.up);
		AssertNear(player.transform.position + Vector3.Scale(new Vector3(1, 4, 7), dir), Cam.position, 0.05f);
		AssertLooksAt(player.transform.position);

		Assert.True(TestScene.RunUntil(() => Gm.ctrl.GetGameMode() == GameMode.Result, 5f));
		TestScene.Run(0.1f);
		Assert.False(Enabled<MotionBlur>());
		// For a forward of (0,0,1) the lifted vector is (0,0.1,1), the (4,0,4) scale drops the
		// height to give (0,0,4), and the 0.5 lift makes the result (0,0.5,4) from the player.
		Vector3 forward = player.transform.forward + new Vector3(0, 0.1f, 0);
		AssertNear(player.transform.position + Vector3.Scale(new Vector3(4, 0, 4), forward) + new Vector3(0, 0.5f, 0), Cam.position, 0.01f);
	}

	[Fact]
	public void ResettingTheCameraEffectsSwitchesOffBlurAndFlares()
	{
		ClearIsland.Start();
		Gm.mainCamera.EnableMotionBlur();
		Gm.mainCamera.EnableLensFlares();
		Assert.True(Enabled<MotionBlur>() && Enabled<BloomAndLensFlares>());

		Gm.mainCamera.ResetCameraEffect();

		Assert.False(Enabled<MotionBlur>());
		Assert.False(Enabled<BloomAndLensFlares>());
	}

	[Fact]
	public void StagesSnowGivesACloudySkyAndSnowFallingOverTheIsland()
	{
		UnityEngine.Random.seed = 1;
		TestScene.StartBattle();

		Assert.Equal("skybox_cloudy", Camera.main.GetComponent<Skybox>().material.name);
		GameObject snow = GameObject.Find("Snow(Clone)");
		Assert.NotNull(snow);
		Assert.Same(Gm.ctrl._stageTransform, snow.transform.parent);
		Assert.Equal(new Vector3(0, 50, 0), snow.transform.position);
	}

	[Theory]
	[InlineData(WeatherType.Sunny, "skybox_sunny")]
	[InlineData(WeatherType.Rain, "skybox_cloudy")]
	[InlineData(WeatherType.Snow, "skybox_cloudy")]
	[InlineData(WeatherType.Snowstorm, "skybox_snowstorm")]
	[InlineData(WeatherType.None, null)]
	[InlineData(WeatherType.Max, "skybox_sunny")]
	public void SkyboxFollowsTheWeather(WeatherType weather, string skybox)
	{
		ClearIsland.Start();
		// Setting Sunny first gives every case the same known starting skybox, so the None case
		// must actively leave no material.
		Gm.mainCamera.SetSkybox(WeatherType.Sunny);

		Gm.mainCamera.SetSkybox(weather);

		Material material = Camera.main.GetComponent<Skybox>().material;
		Assert.Equal(skybox, material == null ? null : material.name);
	}

	[Fact]
	public void CameraCirclesAPointAtItsSpeed()
	{
		ClearIsland.Start();
		Vector3 point = new Vector3(1, 0, 2), distance = new Vector3(0, 3, 0);
		// The arguments are the centre, the offset above it, a radius of 5 and an angular speed of
		// 0.5 radians per second, as the expected position shows.
		Gm.mainCamera.SetStateAroundPoint(point, distance, 5f, 0.5f);

		TestScene.Run(2f);

		// At t = 2 the angle is 1 radian, so the camera should be near (1+5·sin1, 3, 2+5·cos1),
		// about (5.21, 3, 4.70).
		float t = 2f;
		AssertNear(point + distance + new Vector3(5 * Mathf.Sin(t * 0.5f), 0, 5 * Mathf.Cos(t * 0.5f)), Cam.position, 0.05f);
		AssertLooksAt(point);
	}

	[Fact]
	public void RestCameraCirclesThePlayerThenClosesIn()
	{
		ClearIsland.Start();
		GameObject player = Gm.ctrl.GetPlayerObj();
		Vector3 centre = player.transform.position + new Vector3(0, 1.7f, 0);

		Gm.mainCamera.SetStateRest();
		TestScene.Run(3f);
		// After three seconds the camera is level with the centre, 1.7 above the feet, at radius
		// 5.
		Vector3 flat = Cam.position - centre;
		Assert.Equal(0f, flat.y, 3);
		Assert.Equal(5f, flat.magnitude, 2);

		TestScene.Run(3f);
		// Three more seconds bring it in to 1.25 along world z from the centre; the looser 0.3
		// tolerance allows for the approach.
		AssertNear(centre + new Vector3(0, 0, 1.25f), Cam.position, 0.3f);
		AssertLooksAt(player.transform.position);
	}
}
