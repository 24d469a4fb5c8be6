// Stand-in for the game's weapon, effect, move and projectile components, written from its callers in this repository.
using System;
using Landfall.TABS;
using UnityEngine;

// Weapons
public class Weapon : MonoBehaviour
{
    public DataHandler connectedData;
    public float internalCooldown, maxRange;
}

public class MeleeWeapon : Weapon
{
    public float requiredPowerToParry;
}

public class RangeWeapon : Weapon
{
    public GameObject ObjectToSpawn;
    public int numberOfObjects = 1;
    public UnitBlueprint unitToSpawn;
    public float force;
}

public class CollisionWeapon : MonoBehaviour
{
    public float damage, onImpactForce, screenShakeMultiplier, impactMultiplier;
    public bool ignoreTeamMates;
}

public abstract class CollisionWeaponEffect : MonoBehaviour
{
    public abstract void DoEffect(Transform hitTransform, Collision collision);
}

public class MeleeWeaponSpawn : MonoBehaviour
{
    public GameObject objectToSpawn;
}

public class MeleeWeaponAddEffect : MonoBehaviour
{
    public UnitEffectBase EffectPrefab;
}

public class MeleeWeaponDissarm : MonoBehaviour { }
public class BlinkDagger : MonoBehaviour { }

// Effects and explosions
public class UnitEffectBase : MonoBehaviour
{
    public float damageMultiplier = 1f;
    public virtual void DoEffect() { }
    public virtual void Ping() { }
}

public class Effect_IceArrow : UnitEffectBase
{
    public Material iceMaterial;
}

public class DamageOverTimeEffect : UnitEffectBase
{
    public float effectTime;
}

public class AddObjectEffect : MonoBehaviour
{
    public UnitEffectBase EffectPrefab;
}

public class ProjectileHitAddEffect : MonoBehaviour
{
    public UnitEffectBase EffectPrefab;
}

public class PlaySoundEffect : MonoBehaviour { }

public class Explosion : MonoBehaviour
{
    public float damage, radius, force;
    public bool ignoreTeamMates;
}

public class AddScreensShake : MonoBehaviour
{
    public enum ShakeDirection { Uniform, Horizontal }
    public float amount = 1f;
    public ShakeDirection shakeDirection;
}

// Moves
public abstract class Move : MonoBehaviour
{
    public abstract void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData);
}

public class ConditionalEvent : MonoBehaviour
{
    public ConditionalEventInstance[] events;
}

[Serializable]
public class ConditionalEventInstance
{
    public EventCondition[] conditions;
    public Move[] moves;
}

[Serializable]
public class EventCondition
{
    public enum ConditionType { TimeAlive }
    public ConditionType conditionType;
    public float value, counter;
}

public class BlockMove : MonoBehaviour
{
    public float blockAngle, blockPower, timeBetweenMeleeBlocks;
    public int projectilesPerBlock;
}

public class SpawnObject : MonoBehaviour
{
    public GameObject objectToSpawn;
    public int numberToSpawn = 1;
    public float timeBetweenSpawns, maxRange;
}

public class DodgeMove : MonoBehaviour
{
    public float forceMultiplier = 1f;
}

public class Parry : MonoBehaviour
{
    public float force, parryPower;
}

public class SpookySwords : MonoBehaviour
{
    public GameObject sourceSword;
}

public class Wings : MonoBehaviour { }
public class ReaperWings : MonoBehaviour { }
public class Cost : MonoBehaviour { }

// Projectiles
public class ProjectileHit : MonoBehaviour
{
    public float damage, force, shakeAmount, blockPoweredNeeded;
    public ObjectToSpawn[] objectsToSpawn = new ObjectToSpawn[0];
}

[Serializable]
public class ObjectToSpawn
{
    public GameObject objectToSpawn;
}

public class MoveTransform : MonoBehaviour
{
    public Vector3 velocity;
}

public class SpellTarget : MonoBehaviour
{
    public Rigidbody rig;
}

public class MoveTransformMissile : MonoBehaviour
{
    public Transform upTarget;
    public AnimationCurve upForceOverRange, upForceOverTimes, dragOverTime, forceOverTime;
}
