// The host's part, and no more: builds the splash scene and "SceneSns" (objects, tags, the prefabs the
// inspector would assign), drives Unity's frame loop through the engine stand-in, plays the player's
// flicks and prints what happens. The game's logic stays in src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Builds the scenes and plays the player. Start clears the engine and Contacts, registers
/// BuildScene as Engine.sceneBuilder, and builds the splash scene with a camera and a Main object.
/// When the engine loads "SceneSns", BuildSceneSns hooks Contacts.Step in as the contact finder,
/// creates the scene objects, and fills the Generator's prefab fields before GameSns is added.
/// Autoplay keeps a flick running across calls through static fields, so it must be called once per
/// frame before Engine.Step. The Print methods write to the console, and PrintRecord empties
/// Engine.record after writing it.
/// </summary>
public static class Host
{
	/// <summary>A new run: empty scene and clock, the splash scene built. prefsFile keeps the saves.</summary>
	public static void Start() { Start(null); }
	public static void Start(string prefsFile)
	{
		// With a null prefsFile, PlayerPrefs.filePath keeps whatever it already held.
		if (prefsFile != null) PlayerPrefs.filePath = prefsFile;
		Engine.Reset();
		// Clears Contacts' remembered pairs so that no touch from an earlier run is carried into
		// this one and every first contact is sent as Enter.
		Contacts.Reset();
		Engine.sceneBuilder = BuildScene;
		BuildSplash();
	}

	/// <summary>Runs frames until the named scene has been built; false when it never is.</summary>
	public static bool RunUntilLoaded(string level, int maxFrames)
	{
		// Stops at maxFrames or as soon as the loaded level matches. With maxFrames 0 no frame
		// runs, and the result only reflects the current scene.
		for (int i = 0; i < maxFrames && Application.loadedLevelName != level; i++) Engine.Step();
		return Application.loadedLevelName == level;
	}

	static void BuildScene(string name)
	{
		// Any other scene name builds nothing.
		if (name == "SceneSns") BuildSceneSns();
	}

	static GameObject NewCamera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	public static void BuildSplash()
	{
		NewCamera();
		new GameObject("Main").AddComponent<Main>();
	}

	public static void BuildSceneSns()
	{
		// Contacts.Step is hooked in here, when SceneSns is built, and not by Start or
		// BuildSplash.
		Engine.contactFinder = Contacts.Step;
		// PrintStage finds this object by name and counts its children.
		new GameObject("StageObject");
		GameObject audio = new GameObject("AudioController");
		audio.AddComponent<AudioSource>();
		audio.AddComponent<AudioListener>();
		audio.AddComponent<AudioController>();

		GameObject cam = NewCamera();
		cam.AddComponent<Skybox>();
		// Motion blur and bloom start disabled. Program prints the MotionBlur state every game
		// second.
		cam.AddComponent<MotionBlur>().enabled = false;
		cam.AddComponent<BloomAndLensFlares>().enabled = false;
		MainCameraController camera = cam.AddComponent<MainCameraController>();
		camera._skyboxSunny = Asset("skybox_sunny");
		camera._skyboxCloudy = Asset("skybox_cloudy");
		camera._skyboxSnowstorm = Asset("skybox_snowstorm");

		GameObject tracker = new GameObject("MouseTracker");
		tracker.AddComponent<TrailRenderer>();
		tracker.AddComponent<MouseTracker>();

		GameObject controller = new GameObject("GameController");
		controller.tag = "GameController";
		// The prefab fields are filled before GameSns is added to the same object.
		AssignPrefabs(controller.AddComponent<Generator>());
		controller.AddComponent<GameSns>();
	}

	/// <summary>
	/// A material with no shader that only carries a name.
	/// </summary>
	static Material Asset(string name) { return new Material((Shader)null) { name = name }; }

	// ---- prefabs ----
	static GameObject Prefab(string name, string tag, params Type[] components)
	{
		GameObject p = GameObject.CreatePrefab(name);
		if (tag != null) p.tag = tag;
		foreach (Type t in components) p.AddComponent(t);
		return p;
	}
	/// <summary>
	/// Walks the '/'-separated path and reuses an existing child of each name. Only missing
	/// children are created, parented with SetParent(t, false) so their local transform is kept.
	/// For example, "3d_mine/Armature/Bone" makes three nested objects, and the components go on
	/// the last one only. Because an existing path is reused, repeated calls return the same
	/// object, as the three FallZone lines show.
	/// </summary>
	static GameObject Child(GameObject parent, string path, params Type[] components)
	{
		Transform t = parent.transform;
		foreach (string part in path.Split('/')) {
			Transform next = t.Find(part);
			if (next == null) {
				next = GameObject.CreatePrefab(part).transform;
				next.SetParent(t, false);
			}
			t = next;
		}
		foreach (Type c in components) t.gameObject.AddComponent(c);
		return t.gameObject;
	}
	static T Trigger<T>(GameObject p) where T : Collider { T c = p.AddComponent<T>(); c.isTrigger = true; return c; }
	/// <summary>
	/// A kinematic body is neither pushed apart nor pulled down by Contacts.
	/// </summary>
	static Rigidbody Body(GameObject p, bool kinematic, float mass)
	{
		Rigidbody rb = p.AddComponent<Rigidbody>();
		rb.isKinematic = kinematic; rb.mass = mass;
		return rb;
	}
	/// <summary>A one-shot effect that ParticleTimer removes after a second.</summary>
	static GameObject Particle(string name)
	{
		GameObject p = Prefab(name, null, typeof(ParticleSystem));
		p.AddComponent<ParticleTimer>()._timerMax = 1f;
		return p;
	}
	/// <summary>
	/// A block that does not move gets a kinematic body. Contacts treats the box as a sphere whose
	/// radius is half its larger x or z size: 2x1x3 gives 1.5.
	/// </summary>
	static GameObject IceBlock(string name, Vector3 size, bool moves)
	{
		GameObject p = Prefab(name, "Obstacle", typeof(Obstacle));
		p.AddComponent<BoxCollider>().size = size;
		Body(p, !moves, 10f);
		p.AddComponent<MeshRenderer>();
		return p;
	}

	/// <summary>The Generator fields the inspector would assign; smash kinds with no class stay unassigned.</summary>
	static void AssignPrefabs(Generator g)
	{
		g._prefabEmpty = Prefab("Empty", null);
		GameObject searchView = Prefab("SearchView", null, typeof(SearchView));
		Trigger<SphereCollider>(searchView).radius = 1f;
		g._prefabSearchView = searchView;

		// Contacts finds these two children by their tags and treats each as a plane at its world
		// height. FallZone, one unit below the Sea's origin, is a trigger, so a body below it only
		// gets OnTrigger messages. DeadZone, three units below, is solid, so a body below it gets
		// collisions and is held up by it.
		GameObject sea = Prefab("Sea", null);
		Trigger<BoxCollider>(Child(sea, "FallZone")).size = new Vector3(200, 1, 200);
		Child(sea, "FallZone").tag = "FallZone";
		Child(sea, "FallZone").transform.localPosition = new Vector3(0, -1f, 0);
		Child(sea, "DeadZone", typeof(BoxCollider)).tag = "DeadZone";
		Child(sea, "DeadZone").transform.localPosition = new Vector3(0, -3f, 0);
		g._prefabSea = sea;

		GameObject node = Prefab("Node", "Node", typeof(Node));
		Trigger<SphereCollider>(node).radius = 1f;
		g._prefabNode = node;

		GameObject character = Prefab("Character", "Character", typeof(CharacterModel));
		character.layer = Def.kCharacterLayer;
		Body(character, false, 1f);
		// Contacts averages this material's dynamicFriction with the supporting collider's.
		character.AddComponent<SphereCollider>().material = new PhysicMaterial("Character");
		g._prefabCharacter = character;

		g._prefabIceBlock1x1 = IceBlock("IceBlock1x1", new Vector3(1, 1, 1), false);
		g._prefabIceBlock1x2 = IceBlock("IceBlock1x2", new Vector3(1, 1, 2), false);
		g._prefabIceBlock2x1 = IceBlock("IceBlock2x1", new Vector3(2, 1, 1), false);
		g._prefabIceBlock2x3 = IceBlock("IceBlock2x3", new Vector3(2, 1, 3), false);
		g._prefabIceBlockMoveA = IceBlock("IceBlockMoveA", new Vector3(1, 1, 1), true);
		g._prefabIceBlockMoveB = IceBlock("IceBlockMoveB", new Vector3(1, 1, 2), true);
		g._prefabIceBlockMoveC = IceBlock("IceBlockMoveC", new Vector3(2, 1, 1), true);
		g._prefabIceBlockMoveD = IceBlock("IceBlockMoveD", new Vector3(2, 1, 3), true);

		GameObject itemBox = Prefab("ItemBox", "ItemBox", typeof(ItemBox));
		Trigger<SphereCollider>(itemBox).radius = 0.6f;
		g._prefabItemBox = itemBox;
		GameObject coin = Prefab("Coin", "Coin", typeof(Coin));
		Trigger<SphereCollider>(coin).radius = 0.4f;
		g._prefabCoin = coin;
		g._prefabBubble = Prefab("Bubble", null);
		GameObject magnet = Prefab("MagnetEffect", null, typeof(Magnet));
		Trigger<SphereCollider>(magnet).radius = 3f;
		g._prefabMagnetEffect = magnet;

		g._prefabIceMountainA = Prefab("IceMountainA", null, typeof(MeshRenderer));
		g._prefabIceMountainB = Prefab("IceMountainB", null, typeof(MeshRenderer));
		g._prefabIceMountainC = Prefab("IceMountainC", null, typeof(MeshRenderer));
		g._prefabStoreStand = Prefab("StoreStand", null, typeof(MeshRenderer));
		g._prefabEventObject = Prefab("EventObject", null, typeof(EventObject));

		// smashes that have a class
		GameObject mine = Prefab("Mine", "Mine", typeof(SmashMine));
		Trigger<SphereCollider>(mine).radius = 1.5f;
		Child(mine, "3d_mine/Armature/Bone", typeof(MeshRenderer));
		SmashMine mineColours = mine.GetComponent<SmashMine>();
		mineColours._materialBlue = Asset("mine_blue");
		mineColours._materialRed = Asset("mine_red");
		mineColours._materialYellow = Asset("mine_yellow");
		mineColours._materialGreen = Asset("mine_green");
		GameObject mineSet = Prefab("SmashMine", null, typeof(SmashMineSet));
		mineSet.GetComponent<SmashMineSet>()._prefab = mine;
		g._prefabSmashMine = mineSet;
		GameObject tornado = Prefab("SmashTornado", null, typeof(SmashTornado));
		Trigger<SphereCollider>(tornado).radius = 1f;
		g._prefabSmashTornado = tornado;
		GameObject bat = Prefab("SmashBat", null, typeof(SmashBat));
		Trigger<SphereCollider>(bat).radius = 1.2f;
		g._prefabSmashBat = bat;
		GameObject wing = Prefab("SmashWing", null, typeof(SmashWing));
		Trigger<SphereCollider>(wing).radius = 1f;
		g._prefabSmashWing = wing;
		GameObject hug = Prefab("SmashHug", null, typeof(SmashHug));
		Trigger<SphereCollider>(hug).radius = 1f;
		g._prefabSmashHug = hug;
		GameObject transparent = Prefab("SmashTransparent", null, typeof(SmashTransparent));
		transparent.GetComponent<SmashTransparent>()._skillMaterial = Asset("transparent");
		g._prefabSmashTransparent = transparent;
		GameObject talon = Prefab("SmashTalon", null, typeof(SmashTalon));
		Trigger<SphereCollider>(talon).radius = 1.5f;
		Child(talon, "3d_piratesskill", typeof(Animation), typeof(MeshRenderer));
		g._prefabSmashTalon = talon;
		g._prefabSmashThrow = Prefab("SmashThrow", null, typeof(SmashThrow));
		// The ice carries a trigger sphere and a solid box. Contacts skips pairs of shapes that
		// share a body, so the two never touch each other.
		GameObject ice = Prefab("SmashChildIce", null, typeof(SmashIce));
		Body(ice, false, 1f);
		Trigger<SphereCollider>(ice).radius = 1f;
		ice.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.8f);
		ice.GetComponent<SmashIce>()._prefabIceCube = Prefab("IceCube", null, typeof(MeshRenderer));
		ice.GetComponent<SmashIce>()._prefabIceSphere = Prefab("IceSphere", null, typeof(MeshRenderer));
		g._prefabSmashChildIce = ice;
		GameObject block = Prefab("SmashChildBlock", null, typeof(SmashBlock));
		Body(block, false, 1f);
		block.AddComponent<SphereCollider>().radius = 0.5f;
		g._prefabSmashChildBlock = block;

		g._prefabItemEffectAttackDrink = Prefab("AttackDrink", null);
		g._prefabItemEffectDefenseDrink = Prefab("DefenseDrink", null);
		g._prefabItemEffectSpeedDrink = Prefab("SpeedDrink", null);
		g._prefabItemEffectStrongDrink = Prefab("StrongDrink", null);
		g._prefabItemEffectSpeedPoison = Prefab("SpeedPoison", null);

		// particles
		g._prefabParticleRain = Prefab("Rain", null, typeof(ParticleSystem));
		g._prefabParticleSnow = Prefab("Snow", null, typeof(ParticleSystem));
		g._prefabParticleSnowstorm = Prefab("Snowstorm", null, typeof(ParticleSystem));
		GameObject star = Prefab("Star", null, typeof(ParticleStar));
		Child(star, "3d_star", typeof(Animation));
		g._prefabParticleStar = star;
		GameObject crash = Prefab("StarCrash", null, typeof(ParticleStarCrash));
		Child(crash, "3d_crash", typeof(Animation));
		g._prefabParticleStarCrash = crash;
		// The heart effect is assigned as the fish particle.
		GameObject heart = Prefab("Fish", null, typeof(ParticleHeart));
		Child(heart, "3d_heart", typeof(Animation));
		g._prefabParticleFish = heart;
		g._prefabParticleDrown = Prefab("Drown", null, typeof(ParticleSystem));
		g._prefabParticleHugDrain = Prefab("HugDrain", null, typeof(ParticleSystem));
		g._prefabParticleSuperTornado = Prefab("SuperTornado", null, typeof(ParticleSystem));
		g._prefabParticleContact = Particle("Contact");
		g._prefabParticleWaterSprayCharacter = Particle("WaterSprayCharacter");
		g._prefabParticleWaterSprayObstacle = Particle("WaterSprayObstacle");
		g._prefabParticleDecompression = Particle("Decompression");
		g._prefabParticleCoin = Particle("ParticleCoin");
		g._prefabParticleTreasure = Particle("Treasure");
		g._prefabParticleCannon = Particle("Cannon");
		g._prefabParticleWing = Particle("Wing");
		g._prefabParticleSuperWing = Particle("SuperWing");
		g._prefabParticleBomber = Particle("Bomber");
		g._prefabParticleSuperBomber = Particle("SuperBomber");
		g._prefabParticleIce = Particle("Ice");
		g._prefabParticleSuperIce = Particle("SuperIce");
		g._prefabParticleBat = Particle("Bat");
		g._prefabParticleSuperBat = Particle("SuperBat");
		g._prefabParticleHug = Particle("Hug");
		// One prefab serves all three level-up fields.
		GameObject levelUp = Prefab("LevelUp", null, typeof(ParticleLevelUpStr));
		g._prefabParticleLevelUp1 = levelUp;
		g._prefabParticleLevelUp2 = levelUp;
		g._prefabParticleLevelUp3 = levelUp;
	}

	// ---- playing and printing ----
	static float _nextFlick = 2f;
	/// <summary>
	/// -1 means no flick is in progress. After the press it is 0; the next Autoplay call moves the
	/// mouse to _flickTo while still pressed (1), and the call after that releases it and returns
	/// to -1.
	/// </summary>
	static int _flickFrame = -1;
	static Vector2 _flickFrom, _flickTo;

	/// <summary>Plays the player: with a smash to fire and a rival within 2, a tap on the smash window; else a
	/// flick from the player: toward the island's middle when near its edge, else every second toward the
	/// nearest smash item box while it has none, or every two seconds toward the nearest rival.</summary>
	public static void Autoplay()
	{
		if (_flickFrame >= 0) {
			_flickFrame++;
			if (_flickFrame == 1) Input.SetMouse(_flickTo, true);
			else { Input.SetMouse(_flickTo, false); _flickFrame = -1; }
			return;
		}
		// Nothing is played until the game controller exists.
		if (!Gm.ctrl) return;
		GameObject player = Gm.ctrl.GetPlayerObj();
		if (!player || !Camera.main) return;
		Character me = player.GetComponent<Character>();
		GameObject target = Nearest(player, "Character", go => go.GetComponent<Character>() && go.GetComponent<Character>().IsEnemy(player));
		// A tap needs a rival closer than 2 units and a smash that can fire. An equipped smash
		// must be usable. Otherwise there must be a skill smash whose use is allowed.
		if (target && Vector3.Distance(target.transform.position, player.transform.position) < 2f
			&& (me.IsEquipSmash() ? me.IsCanUseEquipSmash() : me.GetSkillSmashType() != SmashType.None && me.IsCanUseSmashSkill())) {
			Engine.Record("tap on the smash window: " + (me.IsEquipSmash() ? "equipped " + me.GetEquipSmashType() : "skill " + me.GetSkillSmashType()));
			// From and to are the same point, so the press and release make a tap with no drag.
			_flickFrom = _flickTo = SmashWindowPoint();
			Input.SetMouse(_flickFrom, true);
			_flickFrame = 0;
			return;
		}
		// The tap check runs every frame, but flicks wait for _nextFlick.
		if (Time.time < _nextFlick) return;
		// Item boxes are only sought while no smash is equipped, and only those whose type lies in
		// the smash range.
		GameObject box = me.IsEquipSmash() ? null : Nearest(player, "ItemBox", go => go.GetComponent<ItemBox>().GetItemBoxType() >= Def.ItemBoxTypeSmashStart
			&& go.GetComponent<ItemBox>().GetItemBoxType() <= Def.ItemBoxTypeSmashEnd);
		if (box) target = box;
		// Measured horizontally from the world origin rather than the stage's transform: the point
		// (5, 0, 5) is about 7.07 away, so it counts as near the edge.
		bool nearEdge = new Vector2(player.transform.position.x, player.transform.position.z).magnitude > 7f;
		if (nearEdge) target = Gm.ctrl._stageTransform.gameObject;
		// Flicks come every 0.5 s near the edge, every 1 s while heading for a box, and every 2 s
		// toward a rival.
		_nextFlick = Time.time + (nearEdge ? 0.5f : box ? 1f : 2f);
		// With no rival, no box and no edge, target is null and no flick starts.
		if (target) Flick(player.transform.position, target.transform.position);
	}
	/// <summary>The nearest object of the tag that is wanted.</summary>
	static GameObject Nearest(GameObject player, string tag, Func<GameObject, bool> wanted)
	{
		GameObject near = null;
		foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag)) {
			// On equal distance the earlier object is kept.
			if (wanted(go) && (!near || Vector3.Distance(go.transform.position, player.transform.position) < Vector3.Distance(near.transform.position, player.transform.position)))
				near = go;
		}
		return near;
	}
	/// <summary>The screen point (y up) at the middle of the smash window that GameSns draws over the player.</summary>
	public static Vector2 SmashWindowPoint()
	{
		Vector3 vp = Camera.main.WorldToViewportPoint(Gm.ctrl.GetPlayerObj().transform.position);
		// Viewport x and y are in 0..1 with y up. They are shifted by the smash window's base
		// offset to its middle, then scaled to pixels.
		return new Vector2((vp.x - SnsUI.PlayerSmashBasePX + SnsUI.PlayerSmashWindowPW / 2) * Screen.width,
			(vp.y + SnsUI.PlayerSmashBasePY - SnsUI.PlayerSmashWindowPH / 2) * Screen.height);
	}
	/// <summary>Starts a flick on screen from one world point toward another: press now, release two frames on.</summary>
	public static void Flick(Vector3 fromWorld, Vector3 toWorld)
	{
		_flickFrom = Camera.main.WorldToScreenPoint(fromWorld);
		Vector2 dir = (Vector2)Camera.main.WorldToScreenPoint(toWorld) - _flickFrom;
		// The drag length does not depend on the distance to the target: it is always 40% of the
		// screen height, so a 600-pixel screen gives 240 pixels. When both points project to the
		// same spot, the normalized direction is zero and the flick does not move.
		_flickTo = _flickFrom + dir.normalized * Screen.height * 0.4f;
		Input.SetMouse(_flickFrom, true);
		_flickFrame = 0;
	}

	public static void PrintMembers()
	{
		foreach (GameObject go in GameObject.FindGameObjectsWithTag("Character")) {
			Character c = go.GetComponent<Character>();
			if (!c) continue;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0,-12} {1,-5} {2,-8} HP {3,5:F1}/{4,5:F1} at {5}",
				go.name, c.GetGroupType(), c.GetState(), c.GetHp(), c.GetHpMax(), go.transform.position));
		}
	}
	/// <summary>What the stage holds, by name.</summary>
	public static void PrintStage()
	{
		SortedDictionary<string, int> counts = new SortedDictionary<string, int>();
		// Enumerating a Transform yields its direct children.
		foreach (Transform t in GameObject.Find("StageObject").transform) {
			int n;
			// TryGetValue leaves n at 0 when the name has not been counted yet.
			counts.TryGetValue(t.name, out n);
			counts[t.name] = n + 1;
		}
		List<string> parts = new List<string>();
		// Names come out sorted, and a repeated one is shown with its count, such as "Coin x3".
		foreach (KeyValuePair<string, int> kv in counts) parts.Add(kv.Value > 1 ? kv.Key + " x" + kv.Value : kv.Key);
		Console.WriteLine("  stage: " + string.Join(", ", parts));
	}
	public static void PrintRecord()
	{
		foreach (string line in Engine.record) Console.WriteLine("  " + line);
		// Clearing after printing means each print shows only what was recorded since the last
		// one.
		Engine.record.Clear();
	}
}
