using System.Collections.Generic;
using Landfall.TABS;
using SLMA;
using UnityEngine;

/// <summary>
/// Tables of the game's loaded content by name, filled once by the first GetInstance. A name that is
/// already in a table is stored again as "k__name", k = 1, 2, ... for its 2nd, 3rd, ... object.
/// </summary>
public class SLMALoader{
	public static Dictionary<string, Dictionary<string, object>> SDic = new Dictionary<string, Dictionary<string, object>>();
	private static SLMALoader instance;

	public static SLMALoader GetInstance(){
		if(instance == null)instance = new SLMALoader();
		return instance;
	}

	private SLMALoader(){
		var db = LandfallUnitDatabase.GetDatabase();
		foreach(var blueprint in Resources.FindObjectsOfTypeAll<UnitBlueprint>())Add("blueprints", blueprint.name, blueprint);
		AddList("bases", db.GetField("UnitBases"));
		AddList("weapons", db.GetField("Weapons"));
		AddList("moves", db.GetField("CombatMoves"));
		AddList("clothes", db.GetField("CharacterProps"));
		AddList("projectiles", db.GetField("Projectiles"));
		foreach(var obj in Resources.FindObjectsOfTypeAll<GameObject>()){
			if(obj.GetComponent<Explosion>())Add("explosions", obj.name, obj);
			if(obj.GetComponent<UnitEffectBase>())Add("effects", obj.name, obj);
		}
		foreach(var material in Resources.FindObjectsOfTypeAll<Material>())Add("materials", material.name, material);
	}

	private static void AddList(string table, object list){
		foreach(var obj in (List<GameObject>)list)Add(table, obj.name, obj);
	}

	private static void Add(string table, string name, object obj){
		if(!SDic.ContainsKey(table))SDic.Add(table, new Dictionary<string, object>());
		var entries = SDic[table];
		var key = name;
		for(int k = 1; entries.ContainsKey(key); k++)key = k + "__" + name;
		entries.Add(key, obj);
	}
}
