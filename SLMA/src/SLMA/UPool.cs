/*
 * Keeps a separate pool for each calling assembly, so each mod's objects sit under their own
 * hidden, inactive parent GameObject and are stored by name. MyPool finds or creates the pool for
 * whichever assembly reads it. AddObject copies or reparents an object into that pool, renames it
 * and sets hide flags. When the object carries a database entity, AddObject also assigns an ID and
 * appends the object to the matching LandfallUnitDatabase list. GetObject and RemoveObject then
 * work by the same plain name.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Landfall.TABS;

namespace SLMA{
public class UPool
{
	private GameObject daddy;
    private static Dictionary<Assembly, UPool> instances;
    private UPool(){     
		daddy = new GameObject();
        daddy.hideFlags = HideFlags.HideAndDontSave; //hidden / not disposed
        // Kept inactive so every pooled child is inactive in the hierarchy while it sits here.
        daddy.SetActive(false);
    }
	public static UPool MyPool{
		get{
			// The key is the assembly whose code reads this property, so two mods get separate
			// pools. A missing or null entry is replaced by a fresh pool.
			Assembly assembly = Assembly.GetCallingAssembly();
			if(!instances.ContainsKey(assembly)){
				instances.Add(assembly, new UPool());
			}
			else if(instances[assembly] == null){
				instances[assembly] = new UPool();
			}
			return instances[assembly];
		}
	}

	private Dictionary<string, GameObject> dic = new Dictionary<string, GameObject>();

	public GameObject Pooler{
		get{
			return daddy;
		}
	}

	public void RemoveObject(string name){
		if(dic.ContainsKey(name)){
			// Destroys the stored object and forgets the name, and unknown names are ignored.
			// Database lists filled by AddObject are left as they are.
			GameObject.Destroy(dic[name]);
			dic.Remove(name);
		}
	}


	public GameObject GetObject(string name){
		GameObject obj = null;
		// An unknown name gives null.
		if(dic.ContainsKey(name))obj = dic[name];
		return obj;
	}


	static UPool(){
        instances = new Dictionary<Assembly, UPool>();
    }

	/// <summary>
	/// Stores a copy, or the object itself when makeCopy is false, under the pool parent and
	/// registers its database entity. A null object returns null. A name that is already in this
	/// pool throws before anything is copied, parented or registered.
	/// </summary>
	public GameObject AddObject(string name, GameObject obj, bool makeCopy = true, HideFlags hideFlags = HideFlags.DontSave, Sprite icon = null, int id = 0, bool showInEditor = false){
		LandfallUnitDatabase DB = LandfallUnitDatabase.GetDatabase();
		if(!obj)return null;
		if(dic.ContainsKey(name))throw new System.ArgumentException("An item with the same key has already been added: " + name);
		var gameObject = obj;
		if(obj){
			if(makeCopy)gameObject = GameObject.Instantiate(obj, daddy.transform);
			else gameObject.transform.SetParent(daddy.transform);
			var entity = gameObject.GetComponentInChildren<IDatabaseEntity>();
			gameObject.transform.SetHideFlagsChildren(hideFlags);
			// The dictionary keeps the plain key, but the GameObject is named after the calling
			// assembly. For example, key Sword from assembly MyMod gives MyMod:Sword.
			gameObject.name = Assembly.GetCallingAssembly().GetName().Name + ":" + name;

			if(entity != null){
				var characterItem = entity as CharacterItem;

				// Entity
				entity.Entity.GUID = id != 0 ? new DatabaseID(id) : DatabaseID.NewID();
				entity.Entity.Name = name;
				if(icon)entity.Entity.SpriteIcon = icon;

				// Character Item
				if(characterItem)characterItem.SetField("m_showInEditor", showInEditor);
				// Only the first matching entity type adds the object. The Contains check stops a
				// repeated object from being listed twice.
				if(entity is Landfall.TABS.UnitEditor.SpecialAbility){
					var list = DB.GetField("CombatMoves") as List<GameObject>;
					if(!list.Contains(gameObject))list.Add(gameObject);
				
				}
				else if(entity is PropItem){
					var list = DB.GetField("CharacterProps") as List<GameObject>;
					if(!list.Contains(gameObject))list.Add(gameObject);
				}
				else if(entity is Unit){
					var list = DB.GetField("UnitBases") as List<GameObject>;
					if(!list.Contains(gameObject))list.Add(gameObject);
				}
				else if(entity is WeaponItem){
					var list = DB.GetField("Weapons") as List<GameObject>;
					if(!list.Contains(gameObject))list.Add(gameObject);
				}
				else if(entity is ProjectileEntity){
					var list = DB.GetField("Projectiles") as List<GameObject>;
					if(!list.Contains(gameObject))list.Add(gameObject);
				}
			}
			dic.Add(name, gameObject);
		}

		return gameObject;
	}
}
}
