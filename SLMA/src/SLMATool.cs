/*
 * Static helpers let mods create and edit game content: factions, unit blueprints, campaigns,
 * maps, clothing, combat moves, effects, unit bases and weapons. Most creators clone an existing
 * asset, found either by list index or by a key looked up in SLMALoader.SDic. Most then give the
 * clone a new database ID and append it to a private LandfallUnitDatabase list read through
 * GetField. Scene-object clones are parked under a new inactive holder with HideAndDontSave flags.
 * The Edit and Stats methods then overwrite fields on those clones directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using SLMA;
using UnityEngine;

public class SLMATool{
	//units and factions
	public static void AddUnitToFaction(UnitBlueprint unit, Faction faction, int index = -1){
		// Units is an array, so it is copied to a list, changed and written back. An index of -1
		// appends, and 0 puts the unit first. An index past the end throws from List.Insert. A
		// null Units array becomes a one-element array and the index is ignored.
		if(faction && unit){
			if(faction.Units != null){
				var list = faction.Units.ToList();
				if(index != -1)list.Insert(index, unit);
				else list.Add(unit);
				faction.Units = list.ToArray();
			}	
			else{
				faction.Units = new UnitBlueprint[]{unit};
			}
		}
	}

	public static Faction CreateFaction(string name, UnitBlueprint[] units = null, Sprite icon = null, int id = 0){
		Faction faction = ScriptableObject.CreateInstance<Faction>();
		faction.Init();
		// An id of 0 generates a new ID, as in UPool.AddObject.
		faction.Entity.GUID = id != 0 ? new DatabaseID(id) : DatabaseID.NewID();
		faction.Entity.Name = name;
		faction.Units = (units != null ? units : new UnitBlueprint[0]);
		if(icon)faction.Entity.SpriteIcon = icon;
		(LandfallUnitDatabase.GetDatabase().GetField("Factions") as List<Faction>).Add(faction);
		LandfallUnitDatabase.GetDatabase().AddFactionWithID(faction);
		return faction;
	}

	public static UnitBlueprint CreateUnit(string name, UnitBlueprint unit, Faction faction, Sprite sprite = null){
		LandfallUnitDatabase CMBDatabase = LandfallUnitDatabase.GetDatabase();
		if(unit != null){
			var unitBlueprint = GameObject.Instantiate(unit);
			((DatabaseEntity)unitBlueprint.SetField("m_entity", new DatabaseEntity()).GetField("m_entity")).GenerateNewID();
			CMBDatabase.AddUnitWithID(unitBlueprint);
			unitBlueprint.Entity.Name = name;
			// The icon is assigned even when sprite is null.
			unitBlueprint.Entity.SpriteIcon = sprite;
			if(faction != null && unitBlueprint != null){
				if(faction.Units == null)faction.Units = new UnitBlueprint[]{unitBlueprint};
				else{
					var list = faction.Units.ToList();
					list.Add(unitBlueprint);
					faction.Units = list.ToArray();
				}
			}
			return unitBlueprint;
		}
		else{
			// Without a template, the clone comes from the UNIT_TRIBAL_CLUB blueprint. Its props
			// and right weapon are then cleared and its movement is set to KeepRangedDistance
			// alone.
			var unitBlueprint = GameObject.Instantiate((UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"]);
			((DatabaseEntity)unitBlueprint.SetField("m_entity", new DatabaseEntity()).GetField("m_entity")).GenerateNewID();

			unitBlueprint.m_props = null;
			unitBlueprint.RightWeapon = null;
			unitBlueprint.MovementComponents = new List<IMovementComponent>{new KeepRangedDistance()};
			
			CMBDatabase.AddUnitWithID(unitBlueprint);
			unitBlueprint.Entity.Name = name;
			unitBlueprint.Entity.SpriteIcon = sprite;
			if(faction != null && unitBlueprint != null){
				if(faction.Units == null)faction.Units = new UnitBlueprint[]{unitBlueprint};
				else{
					var list = faction.Units.ToList();
					list.Add(unitBlueprint);
					faction.Units = list.ToArray();
				}
			}
			return unitBlueprint;
		}
	}

	public static List<UnityEngine.GameObject> 组(string key){
		// Gives null when the named database field is not a List<GameObject>.
		return(LandfallUnitDatabase.GetDatabase().GetField(key) as List<UnityEngine.GameObject>);
	}
	public static void UnitCost(UnitBlueprint unit, int cost)
	{
		// In the default unchecked context a negative cost wraps, so -1 becomes 4294967295.
		unit.forceCost = (uint)cost;
	}


	public static void 材料替换者(GameObject root, Material blue, Material red){
		// If the root already has a TeamColor, each renderer's existing TeamColor is edited.
		// Otherwise a TeamColor is added to every renderer's object first.
		if(root.GetComponent<TeamColor>()){
			var renderers = root.gameObject.GetComponentsInChildren<Renderer>();
			foreach (Renderer rendy in renderers){
				rendy.GetComponent<TeamColor>().redMaterial = red;
				rendy.GetComponent<TeamColor>().blueMaterial = blue;
			}
		}
		else{
			var renderers = root.gameObject.GetComponentsInChildren<Renderer>();
			foreach (Renderer rendy in renderers){
				rendy.gameObject.AddComponent<TeamColor>().redMaterial = red;
				rendy.GetComponent<TeamColor>().blueMaterial = blue;
			}
		}
	}

	public static Sprite SpritesSLMA(string path){
		if (File.Exists(path)){
		FileStream fs = new FileStream(path, FileMode.Open);
		byte[] imgData = new byte[fs.Length];
		fs.Read(imgData, 0, imgData.Length);
		fs.Close();
		// LoadImage resizes the 64x64 placeholder to the image's own size. The sprite then covers
		// the whole texture with its pivot at the centre. A missing file gives null.
		Texture2D texture2D = new Texture2D(64,64);
		texture2D.LoadImage(imgData);
		return UnityEngine.Sprite.Create(texture2D, new Rect(0,0,texture2D.width,texture2D.height), new Vector2(0.5f,0.5f));
		}
		return null;
	}

	public static TABSCampaignAsset CreateCampaign(int campaignToClone){
		var campaigns = LandfallUnitDatabase.GetDatabase().GetField("Campaigns") as List<TABSCampaignAsset>;
		// The argument is a list position, so 0 clones the first campaign. The clone is appended,
		// so the list grows by one.
		TABSCampaignAsset campaign = GameObject.Instantiate(campaigns[campaignToClone]);
		campaign.Entity.GUID = DatabaseID.NewID();
		campaigns.Add(campaign);

		return campaign;
	}

	public static TABSCampaignLevelAsset CreateCampaignLevel(int campaignLevelToClone){
		var campaignLevels = LandfallUnitDatabase.GetDatabase().GetField("CampaignLevels") as List<TABSCampaignLevelAsset>;
		// Same pattern as CreateCampaign, applied to the CampaignLevels list.
		TABSCampaignLevelAsset campaignLevel = GameObject.Instantiate(campaignLevels[campaignLevelToClone]);
		campaignLevel.Entity.GUID = DatabaseID.NewID();
		campaignLevels.Add(campaignLevel);

		return campaignLevel;
	}

    public static void SetFlagsChildren(Transform child, HideFlags flag){
        // Same recursion as SetHideFlagsChildren, but without a null check on child.
        child.gameObject.hideFlags = flag;
        for (int i = 0; i < child.childCount;i++){    
           SetFlagsChildren(child.GetChild(i), flag);    
        }
    }


	public static GameObject CreateClothing(GameObject clothingToClone){
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		// The holder has no children yet, so only the holder itself is flagged here.
		SetFlagsChildren(gameObject.transform, HideFlags.HideAndDontSave);
		// Instantiated without a parent, so the clone lives outside the inactive holder until
		// SetParent runs. CreateCombatMove differs: it passes the holder to Instantiate.
		var clothing = UnityEngine.Object.Instantiate(clothingToClone);
		clothing.transform.SetParent(gameObject.transform);
		SetFlagsChildren(clothing.transform, HideFlags.HideAndDontSave);
		// The clone's root must carry a PropItem, and it gets a new GUID before joining
		// CharacterProps.
		var propItem = clothing.GetComponent<PropItem>();
		propItem.Entity.GUID = DatabaseID.NewID();
		组("CharacterProps").Add(clothing);
		return clothing;
	}

	public static GameObject CreateCombatMove(string moveNameToClone, string name){
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		SetFlagsChildren(gameObject.transform, HideFlags.HideAndDontSave);
		// The source is looked up by key in SDic's moves table. Only the GameObject name changes,
		// and no new database ID is assigned here.
		var move = UnityEngine.Object.Instantiate((GameObject)SLMALoader.SDic["moves"][moveNameToClone], gameObject.transform);
		SetFlagsChildren(move.transform, HideFlags.HideAndDontSave);
		move.name = name;
		组("CombatMoves").Add(move);
		return move;
	}

	public static UnitEffectBase CreateEffect(UnitEffectBase effectToClone, string name){
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		SetFlagsChildren(gameObject.transform, HideFlags.HideAndDontSave);
		// Passing true keeps the clone's world-space position when parenting. The effect is not
		// added to any database list.
		var effect = UnityEngine.Object.Instantiate(effectToClone, gameObject.transform, true);
		SetFlagsChildren(effect.transform, HideFlags.HideAndDontSave);
		effect.name = name;
		return effect;
	}
	public static GameObject CreateUnitBase(string unitBaseNameToClone){
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		SetFlagsChildren(gameObject.transform, HideFlags.HideAndDontSave);
		var units = UnityEngine.Object.Instantiate((GameObject)SLMALoader.SDic["bases"][unitBaseNameToClone]);
		units.transform.SetParent(gameObject.transform);
		SetFlagsChildren(units.transform, HideFlags.HideAndDontSave);
		var unit = units.GetComponent<Unit>();
		unit.Entity.GUID = DatabaseID.NewID();
        if(units.GetComponentInChildren<GooglyEye>()){
            // DestroyImmediate removes the object at once, so the second lookup finds the next
            // GooglyEye rather than the same one again.
            UnityEngine.Object.DestroyImmediate(units.GetComponentInChildren<GooglyEye>().gameObject);
            UnityEngine.Object.DestroyImmediate(units.GetComponentInChildren<GooglyEye>().gameObject);
        }

        var highlight = units.GetComponentInChildren<HighlightingSystem.Highlighter>();
        if(highlight != null){
            // Only the Highlighter component is removed, at the end of the frame.
            UnityEngine.Object.Destroy(highlight);
        }
		组("UnitBases").Add(units);
		return units;
	}

	public static GameObject CreateWeapon(string weaponNameToClone, string name){
		var gameObject = new GameObject();
		gameObject.SetActive(false);
		SetFlagsChildren(gameObject.transform, HideFlags.HideAndDontSave);
		var weapon = UnityEngine.Object.Instantiate((GameObject)SLMALoader.SDic["weapons"][weaponNameToClone]);
		weapon.transform.SetParent(gameObject.transform);
		SetFlagsChildren(weapon.transform, HideFlags.HideAndDontSave);
		weapon.name = name;
		var weaponItem = weapon.GetComponent<WeaponItem>();
		// The GameObject name and the entity name are both set to the new name.
		weaponItem.Entity.Name = name;
		weaponItem.Entity.GUID = DatabaseID.NewID();
		组("Weapons").Add(weapon);
		return weapon;
	}


	public static void EditMeleeWeapon(GameObject gameObject, float cooldown, float range, float damage, float force, float shake, float parry){
		// MeleeWeapon must sit on the root. The CollisionWeapon values go to the first one found
		// among its children.
		gameObject.GetComponent<MeleeWeapon>().internalCooldown = cooldown;
		gameObject.GetComponent<MeleeWeapon>().maxRange = range;
		gameObject.GetComponent<MeleeWeapon>().requiredPowerToParry = parry;

		gameObject.GetComponentInChildren<CollisionWeapon>().damage = damage;
		gameObject.GetComponentInChildren<CollisionWeapon>().onImpactForce = force;
		gameObject.GetComponentInChildren<CollisionWeapon>().screenShakeMultiplier = shake;
	}

	public static void EditRangeWeapon(GameObject gameObject, GameObject objectToSpawn, float cooldown, float range, float damage, float force, float shake, float block){
		gameObject.GetComponent<RangeWeapon>().ObjectToSpawn = objectToSpawn;
		gameObject.GetComponent<RangeWeapon>().internalCooldown = cooldown;
		gameObject.GetComponent<RangeWeapon>().maxRange = range;

		// These writes change the projectile object itself, so every weapon spawning that object
		// sees the new damage, force, shake and block values.
		objectToSpawn.GetComponentInChildren<ProjectileHit>().damage = damage;
		objectToSpawn.GetComponentInChildren<ProjectileHit>().force = force;
		objectToSpawn.GetComponentInChildren<ProjectileHit>().shakeAmount = shake;
		objectToSpawn.GetComponentInChildren<ProjectileHit>().blockPoweredNeeded = block;
	}

	public static void UnitStats(UnitBlueprint unitBlueprint, float health, bool calCost, uint cost, float bal, float speed, float turn, float step, float minSize, float maxSize, float mass, bool holding){
		unitBlueprint.health = health;
		// The cost is written straight to forceCost.
		unitBlueprint.forceCost = cost;
		unitBlueprint.balanceMultiplier = bal;
		unitBlueprint.movementSpeedMuiltiplier = speed;
		unitBlueprint.turnSpeed = turn;
		unitBlueprint.stepMultiplier = step;
		unitBlueprint.minSizeRandom = minSize;
		unitBlueprint.maxSizeRandom = maxSize;
		unitBlueprint.massMultiplier = mass;
		unitBlueprint.holdinigWithTwoHands = holding;
	}
	
	public static List<T>super组<T>(string key){
		// Gives null when the named database field is not a List<T>.
		return(LandfallUnitDatabase.GetDatabase().GetField(key) as List<T>);
	}

	public static MapAsset CreateMap(int mapToClone){
		var maps = LandfallUnitDatabase.GetDatabase().GetField("Maps") as List<MapAsset>;
		// Clones the map at that list position, gives it a new GUID and appends it to Maps.
		MapAsset map = GameObject.Instantiate(maps[mapToClone]);
		map.Entity.GUID = DatabaseID.NewID();
		maps.Add(map);

		return map;
	}
}
