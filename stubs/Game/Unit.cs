// Stand-in for the game's units: blueprints, spawned units and their handlers, written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.Linq;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using UnityEngine;

namespace Landfall.TABS
{
    public class UnitBlueprint : EntityAsset
    {
        internal string deathRef, vocalRef;
        public GameObject UnitBase, RightWeapon, LeftWeapon, Mount;
        public GameObject[] m_props, objectsToSpawnAsChildren;
        public UnitBlueprint[] Riders;
        public List<IMovementComponent> MovementComponents = new List<IMovementComponent>();
        public object TargetingComponent;
        public uint forceCost;
        public float health = 100f, sizeMultiplier = 1f, massMultiplier = 1f, damageMultiplier = 1f, movementSpeedMuiltiplier = 1f;
        public float balanceMultiplier, turnSpeed, stepMultiplier, minSizeRandom, maxSizeRandom;
        public bool holdinigWithTwoHands;

        public string Name { get { return Entity.Name; } }

        /// <summary>
        /// A unit from UnitBase in the scene, with its weapons, props and moves as children; then its riders.
        /// Returns the unit, its weapons, then what each rider's Spawn returns.
        /// </summary>
        public GameObject[] Spawn(Vector3 position, Quaternion rotation, Team team, float size = 1f)
        {
            GameObject go = Instantiate(UnitBase, position, rotation);
            go.transform.localScale *= sizeMultiplier * size;
            Unit unit = go.GetComponent<Unit>();
            unit.unitBlueprint = this;
            unit.data.team = team;
            unit.data.health = health;
            Paint(go, team);
            foreach (Rigidbody rig in unit.data.allRigs.AllRigs)
                rig.mass *= massMultiplier;
            var spawned = new List<GameObject> { go };
            SetWeapon(unit, team, RightWeapon, null, HoldingHandler.HandType.Right, rotation, spawned, holdinigWithTwoHands && !LeftWeapon);
            SetWeapon(unit, team, LeftWeapon, null, HoldingHandler.HandType.Left, rotation, spawned, false);
            foreach (GameObject child in (m_props ?? new GameObject[0]).Concat(objectsToSpawnAsChildren ?? new GameObject[0]))
                if (child) Paint(Instantiate(child, go.transform), team);
            unit.api.UpdateECSValues();
            foreach (UnitBlueprint rider in Riders ?? new UnitBlueprint[0])
                if (rider) spawned.AddRange(rider.Spawn(position, rotation, team, size));
            return spawned.ToArray();
        }

        /// <summary>
        /// Puts a copy of the weapon in the unit's hand, dropping what that hand held; a null weapon leaves the hand
        /// empty. With twoHanded the other hand holds it too.
        /// </summary>
        public Weapon SetWeapon(Unit unit, Team team, GameObject weapon, PropItemData propData, HoldingHandler.HandType hand, Quaternion rotation, List<GameObject> spawned, bool twoHanded)
        {
            HoldingHandler holding = unit.holdingHandler;
            bool right = hand == HoldingHandler.HandType.Right;
            Holdable held = right ? holding.rightObject : holding.leftObject;
            if (held) held.WasDropped();
            if (!weapon) return null;
            Transform at = right ? holding.rightHand : holding.leftHand;
            GameObject go = Instantiate(weapon, at.position, rotation, at);
            foreach (Weapon w in go.GetComponentsInChildren<Weapon>())
                w.connectedData = unit.data;
            Weapon result = go.GetComponent<Weapon>();
            Holdable holdable = go.GetComponent<Holdable>();
            holdable.holder = holding;
            if (right)
            {
                holding.rightObject = holdable;
                unit.WeaponHandler.rightWeapon = result;
            }
            else
            {
                holding.leftObject = holdable;
                unit.WeaponHandler.leftWeapon = result;
            }
            if (right || twoHanded) holding.rightHandActivity = HoldingHandler.HandActivity.Weapon;
            if (!right || twoHanded) holding.leftHandActivity = HoldingHandler.HandActivity.Weapon;
            Paint(go, team);
            spawned.Add(go);
            return result;
        }

        /// <summary>Each TeamColor's renderer shows the team's material in its first slot.</summary>
        static void Paint(GameObject go, Team team)
        {
            foreach (TeamColor tc in go.GetComponentsInChildren<TeamColor>())
            {
                Renderer r = tc.GetComponent<Renderer>();
                Material m = team == Team.Red ? tc.redMaterial : tc.blueMaterial;
                if (!r || !m || r.sharedMaterials.Length == 0) continue;
                Material[] all = r.sharedMaterials;
                all[0] = m;
                r.sharedMaterials = all;
            }
        }
    }

    public class Unit : CharacterItem
    {
        public enum UnitType { Normal, Player }

        public DataHandler data;
        public HoldingHandler holdingHandler;
        public WeaponHandler WeaponHandler;
        public UnitBlueprint unitBlueprint;
        public UnitAPI api;
        public UnitType unitType;
        public Team Team { get { return data.team; } }
    }
}

public class DataHandler : MonoBehaviour
{
    public Unit unit;
    public Team team;
    public float health, fallTime;
    public bool Dead;
    public Rigidbody mainRig;
    public RigidbodyHolder allRigs;
    public HealthHandler healthHandler;
    public WeaponHandler weaponHandler;
}

public class RigidbodyHolder : MonoBehaviour
{
    public Rigidbody[] AllRigs;
}

public class HealthHandler : MonoBehaviour
{
    Action dieActions, damageActions;

    public void AddDieAction(Action action) { dieActions += action; }
    public void AssignDamageAction(Action action) { damageActions += action; }

    /// <summary>Runs the damage actions, then lowers health; the unit dies at zero.</summary>
    public void TakeDamage(float damage)
    {
        DataHandler data = GetComponent<DataHandler>();
        if (data.Dead) return;
        damageActions?.Invoke();
        data.health -= damage;
        if (data.health <= 0f) Die();
    }

    /// <summary>Marks the unit dead and runs the die actions, once.</summary>
    public void Die()
    {
        DataHandler data = GetComponent<DataHandler>();
        if (data.Dead) return;
        data.Dead = true;
        dieActions?.Invoke();
    }
}

public class HoldingHandler : MonoBehaviour
{
    public enum HandType { Right, Left, RightWeapon = Right, RightHand = Right, LeftWeapon = Left }
    public enum HandActivity { None, Weapon }

    public Holdable rightObject, leftObject;
    public HandActivity rightHandActivity, leftHandActivity;
    internal Transform rightHand, leftHand;

    /// <summary>Frees each hand that holds the weapon.</summary>
    public void LetGoOfWeapon(GameObject weapon)
    {
        WeaponHandler weapons = GetComponent<WeaponHandler>();
        if (rightObject && rightObject.gameObject == weapon)
        {
            rightObject = null;
            weapons.rightWeapon = null;
            rightHandActivity = HandActivity.None;
        }
        if (leftObject && leftObject.gameObject == weapon)
        {
            leftObject = null;
            weapons.leftWeapon = null;
            leftHandActivity = HandActivity.None;
        }
    }

    public void LetGoOfAll()
    {
        if (rightObject) LetGoOfWeapon(rightObject.gameObject);
        if (leftObject) LetGoOfWeapon(leftObject.gameObject);
    }
}

public class Holdable : MonoBehaviour
{
    internal HoldingHandler holder;

    /// <summary>Leaves the holder's hands and the holder's hierarchy.</summary>
    public void WasDropped()
    {
        if (holder) holder.LetGoOfWeapon(gameObject);
        holder = null;
        transform.SetParent(null);
    }
}

public class WeaponHandler : MonoBehaviour
{
    public Weapon rightWeapon, leftWeapon, fistRefernce;
}

public class UnitAPI : MonoBehaviour
{
    private bool m_isRangedUnit;
    internal bool isRanged;

    /// <summary>Puts the ranged flag into effect.</summary>
    public void UpdateECSValues()
    {
        isRanged = m_isRangedUnit;
    }
}

/// <summary>There is no audio here: a played sound is logged.</summary>
public class UnitSounds : MonoBehaviour
{
    public void PlayDeathSound(float volume, Vector3 position) { Play(Blueprint.deathRef, volume, position); }
    public void PlayVocalSound(int index, float volume, Vector3 position) { Play(Blueprint.vocalRef + " " + index, volume, position); }

    UnitBlueprint Blueprint { get { return GetComponentInParent<Unit>().unitBlueprint; } }
    static void Play(string sound, float volume, Vector3 position) { Debug.Log("Sound " + sound + " at " + position + ", volume " + volume); }
}

public class GeneralInput : MonoBehaviour
{
    public bool shift;
}

public class TeamColor : MonoBehaviour
{
    public Material redMaterial, blueMaterial;
}

public class GooglyEye : MonoBehaviour { }

public class EyeSpawner : MonoBehaviour
{
    public GameObject eyeObject;
}

public class MainMenuTimeHandler : MonoBehaviour
{
    public float delay, targetCamDistance;
    /// <summary>Stops the menu timer.</summary>
    public void Freeze() { enabled = false; }
}

public class RemoveAfterSeconds : MonoBehaviour
{
    public bool shrink;
}
