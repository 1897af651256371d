/*
 * Acts as the game's object factory. Each Instantiate method maps an enum value either to a prefab
 * assigned in the inspector or to an asset name under Resources ("Blend/", "Materials/",
 * "PhysicMaterials/"), then spawns it. Most return null when the enum value is unmapped, the
 * prefab is unset or the asset is missing, so callers must check the result. InstantiateGround
 * builds a field: it instantiates the model, configures its named children through InitSnsGround
 * (which loads through GetMaterial and GetPhysicMaterial), has the node table build nodes, and
 * adds a Ground component. InstantiateGround and the two-argument InstantiateParticle read
 * Gm.ctrl, so Gm.Init must have run first.
 */
using UnityEngine;

public class Generator : MonoBehaviour
{
	/// <summary>
	/// Blank base for InstantiateRespawn, which gives each copy a tag, a name and a respawn
	/// component at runtime.
	/// </summary>
	public GameObject		_prefabEmpty;

	// System
	public GameObject		_prefabSearchView;
	/// <summary>
	/// Read only by InstantiateCamera, for CameraType.Sub.
	/// </summary>
	public GameObject		_prefabSubCamera;

	// Field
	public GameObject		_prefabSea;
	public GameObject		_prefabNode;

	// Character
	public GameObject		_prefabCharacter;

	// Obstacle
	public GameObject		_prefabIceBlock1x1;
	public GameObject		_prefabIceBlock1x2;
	public GameObject		_prefabIceBlock2x1;
	public GameObject		_prefabIceBlock2x3;
	public GameObject		_prefabIceBlockMoveA;
	public GameObject		_prefabIceBlockMoveB;
	public GameObject		_prefabIceBlockMoveC;
	public GameObject		_prefabIceBlockMoveD;

	// Item
	public GameObject		_prefabItemBox;
	public GameObject		_prefabCoin;
	public GameObject		_prefabBubble;
	public GameObject		_prefabMagnetEffect;

	// Background
	public GameObject		_prefabIceMountainA;
	public GameObject		_prefabIceMountainB;
	public GameObject		_prefabIceMountainC;
	public GameObject		_prefabStoreStand;

	// EventObject
	public GameObject		_prefabEventObject;

	// Smash
	public GameObject		_prefabSmashDrill;
	public GameObject		_prefabSmashHammer;
	public GameObject		_prefabSmashMine;
	public GameObject		_prefabSmashGlove;
	public GameObject		_prefabSmashTornado;
	public GameObject		_prefabSmashCannon;
	public GameObject		_prefabSmashBat;
	public GameObject		_prefabSmashWing;
	public GameObject		_prefabSmashHowling;
	public GameObject		_prefabSmashHug;
	public GameObject		_prefabSmashHold;
	public GameObject		_prefabSmashHeadbutt;
	public GameObject		_prefabSmashTransparent;
	public GameObject		_prefabSmashCrow;
	public GameObject		_prefabSmashTalon;
	public GameObject		_prefabSmashFootStep;
	public GameObject		_prefabSmashHeadSliding;
	/// <summary>
	/// Shared by the Bomber, Ice and Fish smash types in InstantiateSmash. InitSmash receives the
	/// actual SmashType, which is the only thing that tells these three apart.
	/// </summary>
	public GameObject		_prefabSmashThrow;

	/// <summary>
	/// Used by InstantiateSmashChild. The Fish type picks _prefabSmashChildBlock at Super grade and
	/// _prefabSmashChildFish otherwise.
	/// </summary>
	public GameObject		_prefabSmashChildBomber;
	public GameObject		_prefabSmashChildIce;
	public GameObject		_prefabSmashChildCannon;
	public GameObject		_prefabSmashChildFish;
	public GameObject		_prefabSmashChildBlock;

	// ItemEffect
	public GameObject		_prefabItemEffectAttackDrink;
	public GameObject		_prefabItemEffectDefenseDrink;
	public GameObject		_prefabItemEffectSpeedDrink;
	public GameObject		_prefabItemEffectStrongDrink;
	public GameObject		_prefabItemEffectSpeedPoison;

	// Particle
	public GameObject		_prefabParticleRain;
	public GameObject		_prefabParticleSnow;
	public GameObject		_prefabParticleSnowstorm;
	public GameObject		_prefabParticleContact;
	public GameObject		_prefabParticleWaterSprayCharacter;
	public GameObject		_prefabParticleWaterSprayObstacle;
	public GameObject		_prefabParticleDrown;
	public GameObject		_prefabParticleDecompression;
	public GameObject		_prefabParticleFish;
	public GameObject		_prefabParticleStar;
	public GameObject		_prefabParticleStarCrash;
	public GameObject		_prefabParticleWing;
	public GameObject		_prefabParticleBomber;
	public GameObject		_prefabParticleIce;
	public GameObject		_prefabParticleCannon;
	public GameObject		_prefabParticleDrill;
	public GameObject		_prefabParticleHammer;
	public GameObject		_prefabParticleBat;
	public GameObject		_prefabParticleGlove;
	public GameObject		_prefabParticleHowling;
	public GameObject		_prefabParticleHug;
	public GameObject		_prefabParticleHugDrain;
	public GameObject		_prefabParticleHeadbuttStart;
	public GameObject		_prefabParticleCrow;
	public GameObject		_prefabParticleTalon;
	public GameObject		_prefabParticleFootStep;
	public GameObject		_prefabParticleSuperWing;
	public GameObject		_prefabParticleSuperBomber;
	public GameObject		_prefabParticleSuperIce;
	public GameObject		_prefabParticleSuperCannon;
	public GameObject		_prefabParticleSuperDrill;
	public GameObject		_prefabParticleSuperHammer;
	public GameObject		_prefabParticleSuperTornado;
	public GameObject		_prefabParticleSuperBat;
	public GameObject		_prefabParticleSuperGlove;
	public GameObject		_prefabParticleSuperCapsule;
	public GameObject		_prefabParticleStamina;
	public GameObject		_prefabParticleTreasure;
	public GameObject		_prefabParticleTreasure2;
	public GameObject		_prefabParticleCoin;
	public GameObject		_prefabParticleLevelUp1;
	public GameObject		_prefabParticleLevelUp2;
	public GameObject		_prefabParticleLevelUp3;

	void Awake()
	{
	}

	/// <summary>
	/// Loads the material for a type from Resources on every call; nothing is cached. Unlisted
	/// types, None among them, return null before any load. The `as` cast also yields null when the
	/// asset is missing or is not a Material. Example: SuperBomber becomes "3d_bomber_s", and then
	/// "Materials/3d_bomber_s".
	/// </summary>
	public Material GetMaterial(MaterialType type)
	{
		string path;

		switch (type)
		{
		case MaterialType.Wing:				path = "3d_wing";				break;
		case MaterialType.Bomber:			path = "3d_bomber";				break;
		case MaterialType.Ice:				path = "ice";					break;
		case MaterialType.Cannon:			path = "3d_cannon";				break;
		case MaterialType.Drill:			path = "3d_drill";				break;
		case MaterialType.Hammer:			path = "3d_hammer";				break;
		case MaterialType.Bat:				path = "3d_bat";				break;
		case MaterialType.Glove:			path = "3d_glove";				break;
		case MaterialType.SuperWing:		path = "3d_wing_s";				break;
		case MaterialType.SuperBomber:		path = "3d_bomber_s";			break;
		case MaterialType.SuperCannon:		path = "3d_cannon_s";			break;
		case MaterialType.SuperDrill:		path = "3d_drill_s";			break;
		case MaterialType.SuperHammer:		path = "3d_hammer_s";			break;
		case MaterialType.SuperBat:			path = "3d_bat_s";				break;
		case MaterialType.SuperGlove:		path = "3d_glove_s";			break;
		case MaterialType.SuperMine:		path = "3d_mine_s";				break;
		case MaterialType.Capsule:			path = "3d_capsule";			break;
		case MaterialType.AttackDrink:		path = "3d_drink_power";		break;
		case MaterialType.DefenseDrink:		path = "3d_drink_defense";		break;
		case MaterialType.SpeedDrink:		path = "3d_drink_speed";		break;
		case MaterialType.FieldEdge:		path = "field_edge";			break;
		case MaterialType.FieldOutside:		path = "field_outside";			break;
		default:							return null;
		}

		// The folder prefix is added once here, so each case only holds the file name.
		path = "Materials/" + path;

		return Resources.Load(path) as Material;
	}

	/// <summary>
	/// Works like GetMaterial, but only Field and FieldEdge are mapped. Every other type returns
	/// null, and a missing asset or a wrong asset type also gives null through the `as` cast.
	/// </summary>
	public PhysicMaterial GetPhysicMaterial(PhysicMaterialType type)
	{
		string path;

		switch (type)
		{
		case PhysicMaterialType.Field:			path = "Ice field";			break;
		case PhysicMaterialType.FieldEdge:		path = "Ice field edge";	break;
		default:								return null;
		}

		path = "PhysicMaterials/" + path;

		return Resources.Load(path) as PhysicMaterial;
	}

	/// <summary>
	/// Spawns a model from Resources/Blend with the given position and Euler angles. Returns null
	/// when the type has no case here or when the load fails, so a new ModelType needs a case here
	/// before it can appear.
	/// </summary>
	public GameObject InstantiateModel(ModelType type, Vector3 position, Vector3 angles)
	{
		string		name = null;

		switch (type)
		{
		// Character
		case ModelType.Penguin:			name = "3d_c001";			break;
		case ModelType.Seal:			name = "3d_c002";			break;
		case ModelType.Turtle:			name = "3d_c003";			break;
		case ModelType.Eskimo:			name = "3d_c004";			break;
		case ModelType.Pirate:			name = "3d_c005";			break;
		case ModelType.Wolf:			name = "3d_c006";			break;
		case ModelType.Mammoth:			name = "3d_c007";			break;
		case ModelType.Ghost:			name = "3d_c008";			break;
		case ModelType.Zombie:			name = "3d_c009";			break;
		case ModelType.WhiteBear:		name = "3d_c010";			break;
		case ModelType.Jellyfish:		name = "3d_c011";			break;
		case ModelType.HermitCrab:		name = "3d_c012";			break;
		case ModelType.Squid:			name = "3d_c013";			break;
		case ModelType.Rock:			name = "3d_c014";			break;

		// SmashItem
		case ModelType.Wing:			name = "3d_wing";			break;
		case ModelType.InBoxWing:		name = "3d_wing_box";		break;
		case ModelType.Bomber:			name = "3d_bomber";			break;
		case ModelType.Mine:			name = "3d_mine";			break;
		case ModelType.Ice:				name = "3d_ice";			break;
		case ModelType.Cannon:			name = "3d_cannon";			break;
		case ModelType.Drill:			name = "3d_drill";			break;
		case ModelType.Hammer:			name = "3d_hammer";			break;
		case ModelType.Tornado:			name = "3d_tornado_box";	break;
		case ModelType.Bat:				name = "3d_bat";			break;
		case ModelType.Glove:			name = "3d_glove";			break;
		case ModelType.SuperWing:		name = "3d_wing_s";			break;
		case ModelType.SuperIce:		name = "3d_ice_s";			break;
		case ModelType.SuperCannon:		name = "3d_cannon_s";		break;
		case ModelType.SuperBat:		name = "3d_bat_s";			break;
		case ModelType.Fish:			name = "3d_fish";			break;

		// Item
		case ModelType.Heart:			name = "3d_heart";			break;
		case ModelType.Drink:			name = "3d_drink";			break;
		case ModelType.Capsule:			name = "3d_big_box";		break;
		case ModelType.Magnet:			name = "3d_magnet";			break;
		case ModelType.CoinSack:		name = "3d_coin_sack";		break;
		case ModelType.Coin:			name = "3d_coin";			break;
		case ModelType.Treasure:		name = "3d_treasure";		break;

		// Unlisted types leave name null, so the check below skips loading and the method returns
		// null.
		default:
			break;
		}

		if (name != null)
		{
			// The prefab is loaded again on each call and then cloned. Instantiate leaves the
			// loaded template untouched.
			GameObject	template = Resources.Load("Blend/" + name) as GameObject;

			if (template != null)
			{
				return Instantiate(template, position, Quaternion.Euler(angles)) as GameObject;
			}
		}

		return null;
	}

	/// <summary>
	/// No null check on the prefab, and the character always spawns with identity rotation.
	/// </summary>
	public GameObject InstantiateCharacterObj(Vector3 position)
	{
		return Instantiate(_prefabCharacter, position, Quaternion.identity) as GameObject;
	}

	public GameObject InstantiateSearchView()
	{
		// Spawns at the world origin with identity rotation and no parent.
		return Instantiate(_prefabSearchView, Vector3.zero, Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// Only CameraType.Sub is mapped. Every other type leaves prefab null and returns null.
	/// </summary>
	public GameObject InstantiateCamera(CameraType type)
	{
		GameObject	obj = null;
		GameObject	prefab = null;

		switch(type)
		{
		case CameraType.Sub:		prefab = _prefabSubCamera;		break;
		}

		if (prefab)
		{
			obj = Instantiate(prefab, Vector3.zero, Quaternion.identity) as GameObject;

			if (obj)
			{
				return obj;
			}
		}

		return null;
	}

	/// <summary>
	/// Configures one child of a ground object, found by name. If go, name or the child is missing,
	/// it does nothing. A null tag keeps the child's current tag. MaterialType.None keeps its
	/// renderer material. PhysicMaterialType.None adds no collider. Each call that passes a physic
	/// type adds a new MeshCollider, so calling twice for the same child leaves two colliders.
	/// </summary>
	void InitSnsGround(GameObject go, string name, string tag, MaterialType materialType, PhysicMaterialType physicMaterialType)
	{
		if (go != null && name != null)
		{
			Transform t = go.transform.FindChild(name);

			if (t)
			{
				if (tag != null)
				{
					t.gameObject.tag = tag;
				}

				if (materialType != MaterialType.None)
				{
					// Assigns whatever GetMaterial returns, which is null if the material cannot
					// be loaded.
					t.renderer.material = GetMaterial(materialType);
				}

				if (physicMaterialType != PhysicMaterialType.None)
				{
					// The collider is added at runtime rather than taken from the prefab, so only
					// children given a physic type here get collision.
					MeshCollider c = t.gameObject.AddComponent<MeshCollider>();

					if (c)
					{
						c.material = GetPhysicMaterial(physicMaterialType);
					}
				}
			}
		}
	}

	public GameObject InstantiateSea(Vector3 position)
	{
		// Spawns at the given position with identity rotation and no further setup.
		GameObject	go = Instantiate(_prefabSea, position, Quaternion.identity) as GameObject;
		
		if (go)
		{
			return go;
		}

		return null;
	}

	/// <summary>
	/// Builds a playable field only when the edition is Sns. Every other edition, and any
	/// GroundType without a case, returns null. Setup runs in a fixed order: the four named
	/// children are configured first, then Gm.ctrl._nodeTable.CreateNodes receives the configured
	/// object, and the Ground component is added last. Example: GroundType.Donut loads
	/// "Blend/map_s03".
	/// </summary>
	public GameObject InstantiateGround(GroundType type, Vector3 position)
	{
		GameObject	go = null;

		if (Gm.ctrl.GetEdition() == Edition.Sns)
		{
			string		path;

			switch (type)
			{
			case GroundType.Circle:			path = "map_s01";		break;
			case GroundType.Heart:			path = "map_s02";		break;
			case GroundType.Donut:			path = "map_s03";		break;
			case GroundType.Star:			path = "map_s04";		break;
			case GroundType.Clover:			path = "map_s05";		break;
			case GroundType.Infinity:		path = "map_s06";		break;
			case GroundType.Diagram:		path = "map_s07";		break;
			case GroundType.Hole:			path = "map_s08";		break;
			case GroundType.CircleMini:		path = "map_s09";		break;
			default:
				return null;
			}

			GameObject	obj = Resources.Load("Blend/" + path) as GameObject;
			
			if (obj != null)
			{
				go = Instantiate(obj, position, Quaternion.identity) as GameObject;
				
				if (go)
				{
					// "field" keeps its own material but gets the Field physic material and the
					// "Ground" tag. "field_edge" gets the "DengerZone" tag plus edge material and
					// physics. Both outside pieces only swap their material, with no tag change
					// and no collider. Children missing from a map are skipped silently.
					InitSnsGround(go, "field", "Ground", MaterialType.None, PhysicMaterialType.Field);
					InitSnsGround(go, "field_edge", "DengerZone", MaterialType.FieldEdge, PhysicMaterialType.FieldEdge);
					InitSnsGround(go, "field_outside_1", null, MaterialType.FieldOutside, PhysicMaterialType.None);
					InitSnsGround(go, "field_outside_2", null, MaterialType.FieldOutside, PhysicMaterialType.None);
					
					// Needs Gm.ctrl and its node table to exist. CreateNodes gets both the ground
					// type and the spawned object.
					Gm.ctrl._nodeTable.CreateNodes(type, go);
					
					go.AddComponent<Ground>();
					
					return go;
				}
			}
		}

		return null;
	}

	public GameObject InstantiateNode(Vector3 position)
	{
		// Spawns a node with identity rotation. The prefab is not checked for null.
		return Instantiate(_prefabNode, position, Quaternion.identity) as GameObject;
	}

	/// <summary>
	/// Maps obstacle types to their prefabs. An unlisted type or an unset prefab returns null.
	/// </summary>
	public GameObject InstantiateObstacle(ObstacleType type, Vector3 position)
	{
		GameObject	obj = null;
		GameObject	prefab = null;

		switch(type)
		{
		case ObstacleType.IceBlock1x1:	prefab = _prefabIceBlock1x1;	break;
		case ObstacleType.IceBlock1x2:	prefab = _prefabIceBlock1x2;	break;
		case ObstacleType.IceBlock2x1:	prefab = _prefabIceBlock2x1;	break;
		case ObstacleType.IceBlock2x3:	prefab = _prefabIceBlock2x3;	break;
		case ObstacleType.IceBlockMoveA:	prefab = _prefabIceBlockMoveA;	break;
		case ObstacleType.IceBlockMoveB:	prefab = _prefabIceBlockMoveB;	break;
		case ObstacleType.IceBlockMoveC:	prefab = _prefabIceBlockMoveC;	break;
		case ObstacleType.IceBlockMoveD:	prefab = _prefabIceBlockMoveD;	break;
		default:
			break;
		}

		if (prefab)
		{
			obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			return obj;
		}

		return null;
	}
	
	public GameObject InstantiateItemBox(ItemBoxType type, Vector3 position)
	{
		GameObject obj = null;
		// Every call spawns the same item box prefab, whatever type is passed.
		obj = Instantiate(_prefabItemBox, position, Quaternion.identity) as GameObject;
		if (obj) {
			return obj;
		}

		return null;
	}

	/// <summary>
	/// Spawns a coin and calls Coin.Init right away when the prefab has a Coin component. Without
	/// that component the object is still returned, just not initialised.
	/// </summary>
	public GameObject InstantiateCoin(Vector3 position)
	{
		GameObject obj = null;
		
		obj = Instantiate(_prefabCoin, position, Quaternion.identity) as GameObject;
		if (obj) {
			Coin	coinObject = obj.GetComponent<Coin>();
			if (coinObject) {
				coinObject.Init ();
			}

			return obj;
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns null when no bubble prefab is assigned in the inspector.
	/// </summary>
	public GameObject InstantiateBubble(Vector3 position)
	{
		GameObject obj = null;
		GameObject prefab = null;

		prefab = _prefabBubble;
		if (prefab)
		{
			obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			return obj;
		}
		return null;
	}

	/// <summary>
	/// Returns null when no magnet effect prefab is assigned in the inspector.
	/// </summary>
	public GameObject InstantiateMagnetEffect(Vector3 position)
	{
		GameObject obj = null;
		GameObject prefab = null;
		
		prefab = _prefabMagnetEffect;
		if (prefab)
		{
			obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			return obj;
		}
		return null;
	}

	/// <summary>
	/// Builds an empty respawn marker. It is tagged "Respawn" and named from the tag plus the type,
	/// so RespawnType.Player gives "RespawnPlayer". The component added depends on the type. An
	/// unlisted type still returns a tagged, named object with no respawn component.
	/// </summary>
	public GameObject InstantiateRespawn(RespawnType type, Vector3 position)
	{
		GameObject obj = Instantiate(_prefabEmpty, position, Quaternion.identity) as GameObject;

		if (obj)
		{
			obj.tag = "Respawn";
			// The name is taken from obj.tag, so it must come after the tag assignment above.
			obj.name = obj.tag + type.ToString();
			
			switch(type) {
			case RespawnType.Obstacle:
				obj.AddComponent<RespawnObstacle>();
				break;
			case RespawnType.ItemBox:
				obj.AddComponent<RespawnItemBox>();
				break;
			case RespawnType.Player:
				obj.AddComponent<RespawnPlayer>();
				break;
			case RespawnType.Enemy:
				obj.AddComponent<RespawnEnemy>();
				break;
			case RespawnType.Boss:
				obj.AddComponent<RespawnBoss>();
				break;
			case RespawnType.Coin:
				obj.AddComponent<RespawnCoin>();
				break;
			}

			return obj;
		}

		return null;
	}
	
	/// <summary>
	/// Unlisted background types leave prefab null, and the method returns null.
	/// </summary>
	public GameObject InstantiateBackGround(BackGroundType type, Vector3 position)
	{
		GameObject obj = null;
		GameObject prefab = null;

		switch(type)
		{
		case BackGroundType.IceMountainA:	prefab = _prefabIceMountainA;	break;
		case BackGroundType.IceMountainB:	prefab = _prefabIceMountainB;	break;
		case BackGroundType.IceMountainC:	prefab = _prefabIceMountainC;	break;
		case BackGroundType.StoreStand:		prefab = _prefabStoreStand;		break;
		}
		if (prefab)
		{
			obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			return obj;
		}
		return null;
	}

	public GameObject InstantiateEventObject(Vector3 position, Vector3 angle)
	{
		GameObject obj = null;
		// One event prefab serves every call. Only the position and Euler rotation vary.
		GameObject prefab = _prefabEventObject;

		if (prefab)
		{
			obj = Instantiate(prefab, position, Quaternion.Euler(angle)) as GameObject;
			
			if (obj)
			{
				return obj;
			}
		}
		return null;
	}

	/// <summary>
	/// Spawns the piece thrown by a smash. Only Bomber, Ice, Cannon and Fish have child prefabs.
	/// Any other smash type returns null.
	/// </summary>
	public GameObject InstantiateSmashChild(Vector3 position, SmashType smashType, SmashGrade smashGrade)
	{
		GameObject prefab = null;

		switch(smashType) {
		case SmashType.Bomber:
			prefab = _prefabSmashChildBomber;
			break;
		case SmashType.Ice:
			prefab = _prefabSmashChildIce;
			break;
		case SmashType.Cannon:
			prefab = _prefabSmashChildCannon;
			break;
		case SmashType.Fish:
			// At Super grade a Fish smash throws the block child instead of the fish.
			if (smashGrade == SmashGrade.Super) {
				prefab = _prefabSmashChildBlock;
			} else {
				prefab = _prefabSmashChildFish;
			}
			break;
		}
		if (prefab)
		{
			GameObject obj = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			if (obj) {
				return obj;
			}
		}
		return null;
	}

	/// <summary>
	/// Spawns a smash at the character's current position and parents it to the character so it
	/// follows along. It then calls InitSmash with the character, type and grade. characterObj must
	/// not be null, because its position is read first. Assigning transform.parent keeps the world
	/// position the object spawned at.
	/// </summary>
	public GameObject InstantiateSmash(GameObject characterObj, SmashType smashType, SmashGrade smashGrade)
	{
		Vector3 pos = characterObj.transform.position;
		GameObject prefab = null;

		switch(smashType) {
		case SmashType.Drill:
			prefab = _prefabSmashDrill;
			break;
		case SmashType.Hammer:
			prefab = _prefabSmashHammer;
			break;
		case SmashType.Mine:
			prefab = _prefabSmashMine;
			break;
		case SmashType.Glove:
			prefab = _prefabSmashGlove;
			break;
		case SmashType.Tornado:
			prefab = _prefabSmashTornado;
			break;
		case SmashType.Cannon:
			prefab = _prefabSmashCannon;
			break;
		case SmashType.Bat:
			prefab = _prefabSmashBat;
			break;
		case SmashType.Wing:
			prefab = _prefabSmashWing;
			break;
		case SmashType.Howling:
			prefab = _prefabSmashHowling;
			break;
		case SmashType.Hug:
			prefab = _prefabSmashHug;
			break;
		case SmashType.Hold:
			prefab = _prefabSmashHold;
			break;
		case SmashType.Headbutt:
			prefab = _prefabSmashHeadbutt;
			break;
		case SmashType.Transparent:
			prefab = _prefabSmashTransparent;
			break;
		case SmashType.Crow:
			prefab = _prefabSmashCrow;
			break;
		case SmashType.Talon:
			prefab = _prefabSmashTalon;
			break;
		case SmashType.FootStep:
			prefab = _prefabSmashFootStep;
			break;
		case SmashType.HeadSliding:
			prefab = _prefabSmashHeadSliding;
			break;
		// These three share the throw prefab. InitSmash tells them apart by smashType.
		case SmashType.Bomber:
		case SmashType.Ice:
		case SmashType.Fish:
			prefab = _prefabSmashThrow;
			break;
		}
		if (prefab)
		{
			GameObject obj = Instantiate(prefab, pos, Quaternion.identity) as GameObject;
			if (obj) {
				// Parenting happens before InitSmash, so InitSmash already sees the smash under
				// the character.
				obj.transform.parent = characterObj.transform;
				Smash	smash = obj.GetComponent<Smash>();
				if (smash) {
					smash.InitSmash(characterObj, smashType, smashGrade);
				}
				return obj;
			}
		}
		return null;
	}

	/// <summary>
	/// Spawns a drink effect at the character's position. Unlike smashes, it is not parented to the
	/// character. Returns null for an unlisted type or an unset prefab.
	/// </summary>
	public GameObject InstantiateDrinkEffect(GameObject characterObj, DrinkType type)
	{
		GameObject		effect = null;
		GameObject		prefab = null;

		switch (type) {
		case DrinkType.AttackDrink:		prefab = _prefabItemEffectAttackDrink;			break;
		case DrinkType.DefenseDrink:	prefab = _prefabItemEffectDefenseDrink;			break;
		case DrinkType.SpeedDrink:		prefab = _prefabItemEffectSpeedDrink;			break;
		case DrinkType.StrongDrink:		prefab = _prefabItemEffectStrongDrink;			break;
		case DrinkType.SpeedPoison:		prefab = _prefabItemEffectSpeedPoison;			break;
		}

		if (prefab)
		{
			effect = Instantiate(prefab, characterObj.transform.position, Quaternion.identity) as GameObject;
		}

		return effect;
	}
	
	/// <summary>
	/// Spawns a particle prefab for the type and, when a parent is given, puts it under that parent
	/// while keeping its world position. A null parent leaves it at the scene root. An unlisted
	/// type or an unset prefab returns null.
	/// </summary>
	public GameObject InstantiateParticle(ParticleType type, Vector3 position, Transform parent)
	{
		GameObject		effect = null;
		GameObject		prefab = null;

		switch (type) {
		case ParticleType.Rain:						prefab = _prefabParticleRain;							break;
		case ParticleType.Snow:						prefab = _prefabParticleSnow;							break;
		case ParticleType.Snowstorm:				prefab = _prefabParticleSnowstorm;						break;
		case ParticleType.Contact:					prefab = _prefabParticleContact;						break;
		case ParticleType.WaterSprayCharacter:		prefab = _prefabParticleWaterSprayCharacter;			break;
		case ParticleType.WaterSprayObstacle:		prefab = _prefabParticleWaterSprayObstacle;				break;
		case ParticleType.Drown:					prefab = _prefabParticleDrown;							break;
		case ParticleType.Decompression:			prefab = _prefabParticleDecompression;					break;
		case ParticleType.FootStep:					prefab = _prefabParticleFootStep;						break;
		case ParticleType.Fish:						prefab = _prefabParticleFish;							break;
		case ParticleType.Star:						prefab = _prefabParticleStar;							break;
		case ParticleType.StarCrash:				prefab = _prefabParticleStarCrash;						break;
		case ParticleType.Bomber:					prefab = _prefabParticleBomber;							break;
		case ParticleType.Ice:						prefab = _prefabParticleIce;							break;
		case ParticleType.Cannon:					prefab = _prefabParticleCannon;							break;
		// HeadbuttHit falls through to the Drill case and reuses the drill particle prefab.
		case ParticleType.HeadbuttHit:
		case ParticleType.Drill:					prefab = _prefabParticleDrill;							break;
		case ParticleType.Hammer:					prefab = _prefabParticleHammer;							break;
		case ParticleType.Bat:						prefab = _prefabParticleBat;							break;
		case ParticleType.Glove:					prefab = _prefabParticleGlove;							break;
		case ParticleType.Wing:						prefab = _prefabParticleWing;							break;
		case ParticleType.Howling:					prefab = _prefabParticleHowling;						break;
		case ParticleType.Hug:						prefab = _prefabParticleHug;							break;
		case ParticleType.HugDrain:					prefab = _prefabParticleHugDrain;						break;
		case ParticleType.HeadbuttStart:			prefab = _prefabParticleHeadbuttStart;					break;
		case ParticleType.Crow:						prefab = _prefabParticleCrow;							break;
		case ParticleType.Talon:					prefab = _prefabParticleTalon;							break;
		case ParticleType.SuperWing:				prefab = _prefabParticleSuperWing;						break;
		case ParticleType.SuperBomber:				prefab = _prefabParticleSuperBomber;					break;
		case ParticleType.SuperIce:					prefab = _prefabParticleSuperIce;						break;
		case ParticleType.SuperCannon:				prefab = _prefabParticleSuperCannon;					break;
		case ParticleType.SuperDrill:				prefab = _prefabParticleSuperDrill;						break;
		case ParticleType.SuperHammer:				prefab = _prefabParticleSuperHammer;					break;
		case ParticleType.SuperTornado:				prefab = _prefabParticleSuperTornado;					break;
		case ParticleType.SuperBat:					prefab = _prefabParticleSuperBat;						break;
		case ParticleType.SuperGlove:				prefab = _prefabParticleSuperGlove;						break;
		case ParticleType.SuperCapsule:				prefab = _prefabParticleSuperCapsule;					break;
		case ParticleType.Stamina:					prefab = _prefabParticleStamina;						break;
		case ParticleType.Treasure:					prefab = _prefabParticleTreasure;						break;
		case ParticleType.Treasure_2:				prefab = _prefabParticleTreasure2;						break;
		case ParticleType.Coin:						prefab = _prefabParticleCoin;							break;
		case ParticleType.LevelUp_1:				prefab = _prefabParticleLevelUp1;						break;
		case ParticleType.LevelUp_2:				prefab = _prefabParticleLevelUp2;						break;
		case ParticleType.LevelUp_3:				prefab = _prefabParticleLevelUp3;						break;

		default:
			break;
		}
		if (prefab)
		{
			effect = Instantiate(prefab, position, Quaternion.identity) as GameObject;
			if (effect && parent)
			{
				effect.transform.parent = parent;
			}

			return effect;
		}

		return null;
	}

	/// <summary>
	/// Parents the particle under Gm.ctrl._stageTransform, so it needs Gm.Init to have run.
	/// </summary>
	public GameObject InstantiateParticle(ParticleType type, Vector3 position)
	{
		return InstantiateParticle(type, position, Gm.ctrl._stageTransform);
	}
}
