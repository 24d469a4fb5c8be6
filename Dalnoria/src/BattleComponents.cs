/*
 * Battle-time unit behaviours: components that swap a unit's loadout, infect units and convert
 * them to the other team, steal weapons on hit, spawn rows of units, steer homing projectiles and
 * attach particle effects. Most of them act on the Unit found at transform.root, reading and
 * changing its HoldingHandler, WeaponHandler, blueprint and data. Zombification and 不死 register
 * die actions on the HealthHandler, so their work runs when the unit dies. HuskarlSwap adds
 * ShrinkAndDestroy to the weapons it drops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoria;
using SLMA;
using static SLMA.UPool;
using UnityEngine;

/// <summary>
/// Move that turns the unit into a bow user when triggered; the bow field must be assigned before
/// DoMove runs, since Call dereferences it.
/// </summary>
public class HuskarlSwap : Move
{
    public Landfall.TABS.LandfallUnitDatabase db;
    public GameObject bow;
    public void Call()
    {
        db = Landfall.TABS.LandfallUnitDatabase.GetDatabase();
        // Everything below needs the root Unit; without one, Call only fetches the database.
        Landfall.TABS.Unit owner = base.transform.root.GetComponent<Landfall.TABS.Unit>();
        if (owner) 
        {
            Holdable rightWeapon = owner.holdingHandler.rightObject;
            Holdable leftWeapon = owner.holdingHandler.leftObject;
            // Held objects are captured, then released before the new weapon is set, so the old
            // items drop and shrink away instead of staying in hand.
            owner.holdingHandler.LetGoOfAll();
            if (rightWeapon)
                rightWeapon.gameObject.AddComponent<ShrinkAndDestroy>();
            if (leftWeapon)
                leftWeapon.gameObject.AddComponent<ShrinkAndDestroy>();
            // The bow goes in the right hand and the left hand gets null, and both hands are
            // marked as weapon activity.
            owner.unitBlueprint.SetWeapon(owner, owner.Team, bow, null, HoldingHandler.HandType.RightWeapon, owner.data.mainRig.transform.rotation, new List<GameObject>(), false);
            owner.holdingHandler.rightHandActivity = HoldingHandler.HandActivity.Weapon;
            owner.holdingHandler.leftHandActivity = HoldingHandler.HandActivity.Weapon;
            owner.unitBlueprint.SetWeapon(owner, owner.Team, null, null, HoldingHandler.HandType.LeftWeapon, owner.data.mainRig.transform.rotation, new List<GameObject>(), false);

            owner.data.weaponHandler.fistRefernce = null;
            // KeepRangedDistance movement, the ranged flag and the cleared fist reference together
            // switch the unit's AI to keeping its distance.
            owner.unitBlueprint.MovementComponents = new List<Landfall.TABS.AI.Components.Modifiers.IMovementComponent>() { new Landfall.TABS.AI.Components.Modifiers.KeepRangedDistance() };
            owner.api.SetField("m_isRangedUnit",  true);
            // Range is set on the RangeWeapon of the object referenced by bow; UpdateECSValues
            // comes last so it runs after every change above.
            bow.GetComponent<RangeWeapon>().maxRange = 300f;
            owner.api.UpdateECSValues();
        }
    }

    public override void DoMove(Rigidbody enemyWeapon, Rigidbody enemyTorso, DataHandler targetData)
    {
        Call();
    }
}
/// <summary>
/// Waits one second, then shrinks uniformly by defaultSize per second and destroys the object once
/// its x scale is at or below 0.05; a start scale of 1 gives about 0.95 s of shrinking, so removal
/// comes near 1.95 s after Start.
/// </summary>
public class ShrinkAndDestroy : MonoBehaviour
{
    /// <summary>
    /// X scale captured in Start; the shrink rate is relative to it, so objects of any starting
    /// size take about the same time.
    /// </summary>
    float defaultSize;
    float counter;
    void Start()
    {
        defaultSize = gameObject.transform.localScale.x;
    }
    void Update()
    {
        counter += Time.deltaTime;
        if (counter > 1)
        {
            if (gameObject.transform.localScale.x > 0.05f)
            {
                gameObject.transform.localScale -= Vector3.one * defaultSize * Time.deltaTime;
            }
            else
            {
                GameObject.Destroy(gameObject);
            }
        }
    }
}
/// <summary>
/// Infection that tints a unit toward redZombieColor over maxLerpTime seconds, kills it, then
/// respawns a copy as a zombie on the opposite team.
/// </summary>
public class Zombification : UnitEffectBase
{
    GameObject grabWeapon;
    private float maxLerpTime = 30.0f;
    string DeathRef = "";
    string VocalRef = "";
    /// <summary>
    /// Seconds since infection; Update divides this by maxLerpTime, so after 15 s of 30 the tint is
    /// halfway.
    /// </summary>
    private float curLerpTime = 0.0f;
    private float infectionRate = 0.1f;
    Landfall.TABS.Unit unit;
    Color infectionColor;
    bool isLerping = false;
    /// <summary>
    /// Each material on the infected unit paired with its starting color, so every lerp step blends
    /// from the original color.
    /// </summary>
    List<Tuple<Material, Color>> tuplist = new List<Tuple<Material, Color>>();

    void Start()
    {
        // The Minotaur blueprint supplies the death and vocal sound refs given to zombies, and
        // MinoTaurGrab becomes their weapon.
        Landfall.TABS.UnitBlueprint minotaur = SLMATool.super组<Landfall.TABS.UnitBlueprint>("Units").FirstOrDefault(bp => bp.Name.Contains("Minotaur"));
        grabWeapon = SLMATool.组("Weapons").FirstOrDefault(weapon => weapon.name.Contains("MinoTaurGrab"));
        DeathRef = minotaur.GetField("deathRef") as string;
        VocalRef = minotaur.GetField("vocalRef") as string;
    }
    public static Zombification ConvenientInstance(float infectionPower = 5f)
    {
        // Hosts the component on a hidden, unsaved GameObject and stores infectionPower in
        // infectionRate.
        Zombification instance = new GameObject { hideFlags = HideFlags.HideAndDontSave }.AddComponent<Zombification>();
        instance.infectionRate = infectionPower;
        return instance;
    }
    public override void DoEffect()
    {
        // isLerping makes further DoEffect calls during the tint do nothing; unit-less objects,
        // player units and blacklisted bases are never infected.
        if (isLerping)
            return;
        unit = transform.root.GetComponent<Landfall.TABS.Unit>();
        if (unit == null)
            return;
        if (unit.unitType == Landfall.TABS.Unit.UnitType.Player)
            return;
        if (blacklist.Contains(unit.unitBlueprint.UnitBase))
            return;
        isLerping = true;

        // Registered as a die action, so conversion follows any death of this unit, not only the
        // one Update causes when the tint completes.
        unit.data.healthHandler.AddDieAction(() => StartCoroutine(OnDeathConvert()));
        infectionColor = UManager.redZombieColor;

        foreach (var rend in transform.root.GetComponentsInChildren<Renderer>())
        {
            foreach (var mat in rend.materials)
            {
                tuplist.Add(Tuple.Create(mat, mat.color));
            }
        }
    }

    public override void Ping()
    {
    }

    void Update()
    {
        if (unit == null)
            return;

        if (isLerping)
        {
            // t reaches 1 at maxLerpTime; that frame sets the final color, plays the death sound
            // and kills the unit, which starts OnDeathConvert through the die action.
            float t = curLerpTime / maxLerpTime;

            if (t >= 1f)
            {
                LerpColors(1f);

                Scream(unit, true);
                unit.data.healthHandler.Die();

                // Clearing isLerping stops Update from calling Die again on later frames.
                isLerping = false;
            }
            else LerpColors(t);

            curLerpTime += Time.deltaTime;
        }
    }
    void LerpColors(float lerp)
    {
        if (tuplist == null || tuplist.Count <= 0)
            return;
        foreach (Tuple<Material, Color> item in tuplist)
        {
            item.Item1.color = Color.Lerp(item.Item2, infectionColor, lerp);
        }
    }

    System.Collections.IEnumerator OnDeathConvert()
    {
        float rnd = UnityEngine.Random.Range(2.0f, 5.0f);
        yield return new WaitForSeconds(rnd);
        if (unit.WeaponHandler.rightWeapon != null)
            unit.WeaponHandler.rightWeapon.transform.SetParent(null);
        if (unit.WeaponHandler.leftWeapon != null)
            unit.WeaponHandler.leftWeapon.transform.SetParent(null);
        Landfall.TABS.UnitBlueprint zombieBlueprint = GameObject.Instantiate(unit.unitBlueprint);

        zombieBlueprint.Entity.Name = "Zombie";

        zombieBlueprint.Mount = null;
        // Mount and riders are cleared so a single body spawns; health is cut to 75 %, so 400
        // becomes 300.
        zombieBlueprint.Riders = new Landfall.TABS.UnitBlueprint[0];
        zombieBlueprint.MovementComponents = new List<Landfall.TABS.AI.Components.Modifiers.IMovementComponent>() { new Landfall.TABS.AI.Components.Modifiers.KeepPreferredDistance() };
        zombieBlueprint.TargetingComponent = new Landfall.TABS.AI.Components.Tags.EnemyLeastWeightTargeting();

        zombieBlueprint.SetField("deathRef", DeathRef);
        zombieBlueprint.SetField("vocalRef", VocalRef);
        zombieBlueprint.health *= 0.75f;
        zombieBlueprint.holdinigWithTwoHands = false;

        // zombiebite from MasterObject is added to the spawned children once, whether the array is
        // null or already populated.
        if (zombieBlueprint.objectsToSpawnAsChildren == null)
            zombieBlueprint.objectsToSpawnAsChildren = new GameObject[] { UManager.MasterObject.transform.Find("zombiebite").gameObject };
        else if (!zombieBlueprint.objectsToSpawnAsChildren.Contains(UManager.MasterObject.transform.Find("zombiebite").gameObject))
        {
            List<GameObject> objectsChildren = zombieBlueprint.objectsToSpawnAsChildren.ToList();
            objectsChildren.Add(UManager.MasterObject.transform.Find("zombiebite").gameObject);
            zombieBlueprint.objectsToSpawnAsChildren = objectsChildren.ToArray();
        }
        // Only units that held a right weapon get the grab weapon, in both hands.
        if (unit.WeaponHandler != null && unit.WeaponHandler.rightWeapon != null)
        {
            zombieBlueprint.RightWeapon = grabWeapon;
            zombieBlueprint.LeftWeapon = grabWeapon;
        }
        // Spawned 1000 units above the corpse, then each zombie rig is moved onto the corpse rig
        // with the same index, which needs the zombie to have no more rigs than the corpse, in the
        // same order.
        GameObject zombieObject = zombieBlueprint.Spawn(unit.data.mainRig.position + Vector3.up * 1000f, unit.data.mainRig.rotation, OppositeTeam(unit.Team))[0];
        Landfall.TABS.Unit zombie = zombieObject.GetComponent<Landfall.TABS.Unit>();

        Rigidbody[] rigs = unit.data.allRigs.AllRigs;
        Rigidbody[] rigs2 = zombie.data.allRigs.AllRigs;

        zombieObject.transform.localScale = unit.transform.localScale;

        for (int i = 0; i < rigs2.Length; i++)
        {
            rigs2[i].transform.localScale = rigs[i].transform.localScale;
            rigs2[i].transform.position = rigs[i].transform.position;
            rigs2[i].transform.rotation = rigs[i].transform.rotation;
            rigs2[i].velocity = rigs[i].velocity;
        }
        // One material copy from the first renderer, tinted red, replaces every material slot on
        // every renderer.
        Material zombieColor = new Material(zombieObject.GetComponentInChildren<Renderer>().material);
        zombieColor.color = UManager.redZombieColor;

        foreach (Renderer rend in zombieObject.GetComponentsInChildren<Renderer>())
        {
            List<Material> materials = new List<Material>();
            foreach (var mat in rend.materials)
                materials.Add(zombieColor);
            rend.materials = materials.ToArray();
        }
        zombie.data.fallTime = 0.3f;
        Scream(zombie);
        // The corpse is destroyed last, after its rig data has been copied.
        Destroy(unit.gameObject);
    }

    /// <summary>
    /// Plays the death sound, or vocal index 4, at volume 100 at the main rig; a missing UnitSounds
    /// is skipped and a NullReferenceException is swallowed.
    /// </summary>
    void Scream(Landfall.TABS.Unit unit, bool death = false)
    {
        try
        {
            var sounds = unit.GetComponentInChildren<UnitSounds>();
            if (sounds != null)
                if (death)
                    sounds.PlayDeathSound(100f, unit.data.mainRig.position);
                else
                    sounds.PlayVocalSound(4, 100f, unit.data.mainRig.position);
        }
        catch (NullReferenceException)
        {
        }
    }

    /// <summary>
    /// Red maps to Blue and Blue to Red; any other team value yields Red.
    /// </summary>
    public Landfall.TABS.Team OppositeTeam(Landfall.TABS.Team originalTeam)
    {
        var opp = Landfall.TABS.Team.Red;
        if (originalTeam == Landfall.TABS.Team.Red)
            opp = Landfall.TABS.Team.Blue;
        else if (originalTeam == Landfall.TABS.Team.Blue)
            opp = Landfall.TABS.Team.Red;
        return opp;
    }

    /// <summary>
    /// Filled from SLMALoader.SDic when the class is first used, so the Stiffy base must be loaded
    /// by then.
    /// </summary>
    static List<GameObject> blacklist = new List<GameObject>() { SLMALoader.SDic["bases"]["Stiffy"] as GameObject };
}
/// <summary>
/// On the unit's death, instantiates the object MyPool returns for its key at the main rig
/// position.
/// </summary>
public class 不死 : MonoBehaviour
{
    Landfall.TABS.Unit unit;
    public void Start()
    {
        unit = gameObject.transform.root.GetComponent<Landfall.TABS.Unit>();
        unit.data.healthHandler.AddDieAction(() => Instantiate(MyPool.GetObject("尼玛看屁码"), transform.root.GetComponent<Landfall.TABS.Unit>().data.mainRig.transform.position, Quaternion.identity));
    }
}
/// <summary>
/// Weapon effect that, on hitting a living enemy, takes the weapon from the victim's hand chosen by
/// 偷, equips it in this unit's hand 自己 and discards this weapon.
/// </summary>
public class 偷窃者 : CollisionWeaponEffect
{
    public HoldingHandler.HandType 自己;
    public HoldingHandler.HandType 偷;
    public override void DoEffect(Transform hitTransform, Collision collision)
    {
        if (hitTransform.root.GetComponent<Landfall.TABS.Unit>() && hitTransform.root.GetComponent<Landfall.TABS.Unit>().data.Dead)
            return;
        // Needs the hit part to have a Rigidbody and to belong to a unit on a different team from
        // this weapon's owner.
        if (hitTransform.GetComponent<Rigidbody>() != null && 
           hitTransform.root.GetComponent<Landfall.TABS.Unit>() != null && hitTransform.root.GetComponent<Landfall.TABS.Unit>().Team != GetComponent<Weapon>().connectedData.unit.Team)
        {
            GameObject guns = null;
            Landfall.TABS.Unit ImHit = hitTransform.root.GetComponent<Landfall.TABS.Unit>();
            if (ImHit.data.Dead)
                return;
            if (ImHit.GetComponentInChildren<HoldingHandler>() != null)
            {
                // The victim's fist reference is cleared before its weapon is released.
                ImHit.GetComponentInChildren<WeaponHandler>().fistRefernce = null;
                if (偷 == HoldingHandler.HandType.RightWeapon)
                {
                    if(ImHit.GetComponentInChildren<HoldingHandler>().rightObject != null)
                    {
                        guns = ImHit.GetComponentInChildren<HoldingHandler>().rightObject.gameObject;
                        ImHit.GetComponentInChildren<HoldingHandler>().LetGoOfWeapon(ImHit.GetComponentInChildren<HoldingHandler>().rightObject.gameObject);
                        Destroy(ImHit.GetComponentInChildren<HoldingHandler>().rightObject);
                    }
                }
                else if (偷 == HoldingHandler.HandType.LeftWeapon)
                {
                    if (ImHit.GetComponentInChildren<HoldingHandler>().leftObject != null)
                    {
                        guns = ImHit.GetComponentInChildren<HoldingHandler>().leftObject.gameObject;
                        ImHit.GetComponentInChildren<HoldingHandler>().LetGoOfWeapon(ImHit.GetComponentInChildren<HoldingHandler>().leftObject.gameObject);
                        Destroy(ImHit.GetComponentInChildren<HoldingHandler>().leftObject);
                    }
                }
            }
            // If the chosen hand was empty, guns stays null and nothing more happens.
            if (guns != null)
            {
                guns.transform.SetParent(null);

                if (base.transform.root.GetComponentInChildren<HoldingHandler>() != null)
                {
                    // This weapon is released and set to shrink before the stolen one is equipped,
                    // which frees the hand.
                    base.transform.root.GetComponentInChildren<HoldingHandler>().LetGoOfWeapon(this.gameObject);
                    this.gameObject.AddComponent<RemoveAfterSeconds>().shrink = true;
                    Weapon stolenWeapon = base.transform.root.GetComponent<Landfall.TABS.Unit>().unitBlueprint.SetWeapon(base.transform.root.GetComponent<Landfall.TABS.Unit>(), base.transform.root.GetComponent<Landfall.TABS.Unit>().Team, guns, new Landfall.TABS.PropItemData(), 自己, base.transform.root.GetComponent<Landfall.TABS.Unit>().data.mainRig.rotation, new List<GameObject>(), false);
                    // The other hand takes the victim's activity for that hand, so the victim's
                    // hold pattern carries over.
                    if (自己 == HoldingHandler.HandType.LeftWeapon)
                        base.transform.root.GetComponentInChildren<HoldingHandler>().rightHandActivity = ImHit.GetComponentInChildren<HoldingHandler>().rightHandActivity;
                    else
                        base.transform.root.GetComponentInChildren<HoldingHandler>().leftHandActivity = ImHit.GetComponentInChildren<HoldingHandler>().leftHandActivity;
                    // When the weapon root has a ConfigurableJoint, every such joint on it and its
                    // children is destroyed.
                    if (stolenWeapon.GetComponent<ConfigurableJoint>() != null)
                    {
                        foreach (ConfigurableJoint 堵塞 in stolenWeapon.GetComponentsInChildren<ConfigurableJoint>()) { Destroy(堵塞); }
                    }
                    // The detached original and this weapon's object are both destroyed.
                    Destroy(guns);
                    Destroy(this.gameObject);
                }
            }
        }
    }
}
/// <summary>
/// Spawns a row of number units from blueprint on the root unit's team at Start, and optionally
/// tunes a MainMenuTimeHandler.
/// </summary>
public class 召唤兵种 : MonoBehaviour
{
    private void Start()
    {
        time = UnityEngine.Object.FindObjectOfType<MainMenuTimeHandler>();
        if (time)
        {
            // Zero leaves the handler's own delay or camera distance in place.
            if (setDelay != 0f)
            {
                time.delay = setDelay;
            }
            if (setDistance != 0f)
            {
                time.targetCamDistance = setDistance;
            }
        }
        this.SpawnUnits();
    }
    public void SpawnUnits()
    {
        for (int i = 0; i < this.number; i++)
        {
            // Units are placed along world forward, shifted back by half the row so it centres on
            // this object: number 10 and spacing 1 give offsets -5 to +4.
            Landfall.TABS.Unit unit = this.blueprint.Spawn(base.transform.position + Vector3.forward * i * this.spacing - Vector3.forward * this.spacing * this.number * 0.5f, base.transform.rotation, base.transform.root.GetComponent<Landfall.TABS.Unit>().data.team, 1f)[0].GetComponent<Landfall.TABS.Unit>();
            if (this.sprint)
            {
                unit.GetComponentInChildren<GeneralInput>().shift = true;
            }
            if (time)
            {
                // When a time handler exists, damage to any spawned unit calls its Freeze.
                unit.GetComponentInChildren<HealthHandler>().AssignDamageAction(time.Freeze);
            }
        }
    }
    public float spacing = 1f;
    public int number = 10;
    public float setDelay;
    public float setDistance;
    public MainMenuTimeHandler time;
    public float counter = 0f;
    public bool sprint;
    public Landfall.TABS.UnitBlueprint blueprint;
}
/// <summary>
/// Homing steering for a MoveTransform toward its SpellTarget's rig, using curves copied from the
/// P_MagicMissile prefab.
/// </summary>
[RequireComponent(typeof(MoveTransform))]
[RequireComponent(typeof(SpellTarget))]
public class 追踪 : MonoBehaviour
{
    private void Start()
    {
        // Random spin rate in degrees per second for upTarget; Awake has already created upTarget
        // by this point.
        this.rot = UnityEngine.Random.Range(this.minRot, this.maxRot);
        this.upTarget.Rotate(base.transform.forward * UnityEngine.Random.Range(0f, 360f));
        move = gameObject.transform.root.GetComponent<MoveTransform>();
        target = gameObject.transform.root.GetComponent<SpellTarget>();
    }
    private void Update()
    {
        this.counter += Time.deltaTime;
        if (target.rig)
        {
            float distance = Vector3.Distance(base.transform.position, target.rig.position);
            // Aims at where the target will be after preditction seconds, scaled by force and the
            // forceOverTime curve.
            move.velocity += (target.rig.position + target.rig.velocity * this.preditction - base.transform.position).normalized * this.force * this.forceOverTime.Evaluate(this.counter) * Time.deltaTime;
            // Adds a push along the spinning upTarget, weighted by the distance and time curves,
            // so the push direction keeps turning.
            move.velocity += this.upTarget.forward * this.upForce * this.upForceOverRange.Evaluate(distance) * this.upForceOverTimes.Evaluate(this.counter) * Time.deltaTime;
            // Drag removes a share of velocity each frame: drag 15, a curve value of 1 and a 0.02
            // s frame remove 30 %.
            move.velocity -= move.velocity * this.drag * this.dragOverTime.Evaluate(this.counter) * Time.deltaTime;
        }
        // upTarget keeps spinning even when there is no target rig.
        this.upTarget.Rotate(base.transform.forward * this.rot * Time.deltaTime);
    }
    private void Awake()
    {
        // Curves are read from the loaded P_MagicMissile prefab when the component wakes;
        // upTarget is this projectile's own copy of the prefab's.
        var temp = (SLMALoader.SDic["projectiles"]["P_MagicMissile"] as GameObject).GetComponent<MoveTransformMissile>();
        // Instantiated under this transform so each projectile gets its own upTarget; the curves
        // below are shared references to the prefab's.
        upTarget = Instantiate(temp.upTarget, transform);

        upForceOverRange = temp.upForceOverRange;

        upForceOverTimes = temp.upForceOverTimes;

        this.dragOverTime = temp.dragOverTime;

        forceOverTime = temp.forceOverTime;

    }
    public float minRot = 300f;
    public float maxRot = 700f;
    public float drag = 15f;
    public float force = 50f;
    public float upForce = 200f;
    private MoveTransform move;
    public Transform upTarget;
    public AnimationCurve upForceOverRange;
    public AnimationCurve upForceOverTimes;
    public AnimationCurve dragOverTime;
    public AnimationCurve forceOverTime;
    public float preditction;
    private float rot;
    private float counter;
    private SpellTarget target;
}
/// <summary>
/// Spawns the effects prefab as a child, scales it by effectsSize, moves it to vector3 and makes
/// its first particle system loop in color.
/// </summary>
public class Add_effects : MonoBehaviour
{
    public UnityEngine.Color color;
    public float effectsSize;
    public GameObject effects;
    void Start()
    {
        comment = "by 示例制作者";
        GameObject spawnedEffect = UnityEngine.Object.Instantiate(effects, base.transform.position, base.transform.rotation, base.transform);
        spawnedEffect.transform.localScale *= effectsSize;
        // This replaces the spawn position, so vector3 is a world position, not an offset.
        spawnedEffect.transform.position = vector3;
        spawnedEffect.GetComponentInChildren<ParticleSystem>().loop = true;
        spawnedEffect.GetComponentInChildren<ParticleSystem>().startColor = color;
    }
    static string comment = "";
    public Vector3 vector3;
}
