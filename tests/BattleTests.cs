using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dalnoria;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using Landfall.TABS.UnitEditor;
using SLMA;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class BattleTests : IDisposable
{
    /// <summary>
    /// Holds everything a test creates that must not outlive it. Dispose destroys each entry, and
    /// entries already destroyed are skipped by DestroyImmediate's own check.
    /// </summary>
    readonly List<Object> made = new List<Object>();

    public BattleTests()
    {
        World.Load();
    }

    public void Dispose()
    {
        // Destroys at once, because Destroy would wait for a frame that is never stepped once the
        // test has ended.
        foreach (Object o in made) Object.DestroyImmediate(o);
    }

    static GameObject Pool(string key) => World.Pool(key);

    /// <summary>
    /// Weapons come from the loader's dictionary by name and pool objects come from World.Pool by
    /// key. The cast throws if the entry is not a GameObject.
    /// </summary>
    static GameObject W(string name) => (GameObject)SLMALoader.SDic["weapons"][name];

    Unit Spawn(float x, Team team, GameObject right, GameObject left = null, Action<UnitBlueprint> edit = null)
    {
        // The blueprint is copied first, so the edits below stay off the shared dictionary entry.
        var bp = Object.Instantiate((UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"]);
        bp.RightWeapon = right;
        bp.LeftWeapon = left;
        edit?.Invoke(bp);
        // Spawn returns the created objects, and the Unit of the first one is taken. The copied
        // blueprint and the unit's game object are both recorded for cleanup.
        var unit = bp.Spawn(new Vector3(x, 0f, 0f), Quaternion.identity, team)[0].GetComponent<Unit>();
        made.Add(bp);
        made.Add(unit.gameObject);
        return unit;
    }

    /// <summary>
    /// Takes a snapshot of the units in active hierarchies, since the stub's FindObjectsOfType
    /// skips inactive ones. A test takes it before an action so that NewUnits can pick out the
    /// units the action created.
    /// </summary>
    static HashSet<Unit> Units() => new HashSet<Unit>(Object.FindObjectsOfType<Unit>());

    List<Unit> NewUnits(HashSet<Unit> before)
    {
        // Returns units present now but missing from the snapshot. They are all recorded for
        // cleanup, so they are destroyed even when a caller filters some of them out.
        var added = Object.FindObjectsOfType<Unit>().Where(u => !before.Contains(u)).ToList();
        made.AddRange(added.Select(u => u.gameObject));
        return added;
    }

    MainMenuTimeHandler Timer(float delay, float distance)
    {
        var timer = new GameObject("battle-timer").AddComponent<MainMenuTimeHandler>();
        made.Add(timer.gameObject);
        timer.delay = delay;
        timer.targetCamDistance = distance;
        return timer;
    }

    [Fact]
    public void SummonOnNeonRevolverSpawnsSprintingSoldiersAndTunesTheTimer()
    {
        var timer = Timer(0f, 0f);
        var before = Units();
        // The holder stands at x 100, z 0. After one frame the new units other than the holder are
        // sorted by z so their positions can be checked in order.
        var holder = Spawn(100f, Team.Blue, Pool("霓虹左轮"));
        Engine.Step(0.1f);
        var summoned = NewUnits(before).Where(u => u != holder).OrderBy(u => u.transform.position.z).ToList();
        Assert.Equal(2, summoned.Count);
        Assert.All(summoned, u => Assert.Same(UManager.税刺党士兵, u.unitBlueprint));
        Assert.All(summoned, u => Assert.Equal(Team.Blue, u.Team));
        Assert.All(summoned, u => Assert.True(u.GetComponentInChildren<GeneralInput>().shift));
        Assert.Equal(new Vector3(100f, 0f, -2f), summoned[0].transform.position);
        Assert.Equal(new Vector3(100f, 0f, 0f), summoned[1].transform.position);
        // Both timer values started at 0 and must now hold the values asserted here. The next test
        // shows that zero settings on the summon leave a timer's values alone.
        Assert.Equal(3f, timer.delay);
        Assert.Equal(2f, timer.targetCamDistance);
        Assert.True(timer.enabled);
        // One point of damage to a summoned unit is enough to turn the timer off.
        summoned[1].data.healthHandler.TakeDamage(1f);
        Assert.False(timer.enabled);
    }

    [Fact]
    public void SummonKeepsTimerValuesForZeroSettingsAndWalksWithoutSprint()
    {
        var timer = Timer(7f, 8f);
        var before = Units();
        var holder = Spawn(120f, Team.Red, Pool("霓虹左轮"));
        var summon = holder.GetComponentInChildren<召唤兵种>();
        summon.setDelay = summon.setDistance = 0f;
        summon.sprint = false;
        summon.number = 3;
        summon.spacing = 1f;
        Engine.Step(0.1f);
        var summoned = NewUnits(before).Where(u => u != holder).ToList();
        // The holder's z is 0, so the expected offsets are (i − 3/2) × spacing for i = 0, 1, 2,
        // which gives −1.5, −0.5 and 0.5.
        Assert.Equal(new[] { -1.5f, -0.5f, 0.5f }, summoned.Select(u => u.transform.position.z).OrderBy(z => z));
        Assert.All(summoned, u => Assert.Equal(Team.Red, u.Team));
        Assert.All(summoned, u => Assert.False(u.GetComponentInChildren<GeneralInput>().shift));
        Assert.Equal(7f, timer.delay);
        Assert.Equal(8f, timer.targetCamDistance);
    }

    [Fact]
    public void SkullDaggerStealsTheEnemyRightWeapon()
    {
        var thief = Spawn(200f, Team.Blue, Pool("骷髅匕首"));
        // The enemy stands 2 units away, and its blueprint is set to hold the weapon with two
        // hands.
        var enemy = Spawn(202f, Team.Red, W("Club"), null, bp => bp.holdinigWithTwoHands = true);
        var dagger = thief.holdingHandler.rightObject.gameObject;
        var club = enemy.holdingHandler.rightObject.gameObject;
        // DoEffect is called directly with the enemy's main rig transform, and its second argument
        // is left null.
        dagger.GetComponent<偷窃者>().DoEffect(enemy.data.mainRig.transform, null);
        Assert.False(enemy.holdingHandler.rightObject);
        // The thief's new right weapon is a copy, named with Instantiate's (Clone) suffix, and it
        // is bound to the thief's data.
        Assert.Equal(club.name + "(Clone)", thief.holdingHandler.rightObject.name);
        Assert.Same(thief.data, thief.WeaponHandler.rightWeapon.connectedData);
        Assert.Equal(HoldingHandler.HandActivity.Weapon, thief.holdingHandler.leftHandActivity);
        // The dagger is not gone yet; it is only flagged to shrink. After the next frame the
        // dagger and the stolen original both read false through Object's bool conversion.
        Assert.True(dagger.GetComponent<RemoveAfterSeconds>().shrink);
        Engine.Step(0.1f);
        Assert.False(dagger);
        Assert.False(club);
        Assert.True(thief.holdingHandler.rightObject);
    }

    [Fact]
    public void SkullDaggerIgnoresDeadTeammateAndEmptyHandedTargets()
    {
        var dead = Spawn(210f, Team.Red, W("Club"));
        dead.data.healthHandler.Die();
        var targets = new[] { dead, Spawn(212f, Team.Blue, W("Club")), Spawn(214f, Team.Red, null) };
        foreach (var target in targets)
        {
            var thief = Spawn(216f, Team.Blue, Pool("骷髅匕首"));
            var dagger = thief.holdingHandler.rightObject;
            var held = target.holdingHandler.rightObject;
            dagger.GetComponent<偷窃者>().DoEffect(target.data.mainRig.transform, null);
            Engine.Step(0.1f);
            Assert.True(dagger);
            Assert.Same(dagger, thief.holdingHandler.rightObject);
            Assert.Same(held, target.holdingHandler.rightObject);
        }
    }

    Weapon Stealer(float x, Team team)
    {
        // Gives a katana holder the theft component on its weapon. The returned Weapon leads back
        // to its unit through connectedData.
        var unit = Spawn(x, team, W("Katana"));
        unit.holdingHandler.rightObject.gameObject.AddComponent<武器盗窃>();
        return unit.WeaponHandler.rightWeapon;
    }

    [Fact]
    public void WeaponTheftTakesTheRightWeaponOfAnEnemyAt600()
    {
        var stealer = Stealer(300f, Team.Blue);
        // Health 600 can be robbed here, while health 601 cannot in the later test, so the cut-off
        // lies between 600 and 601.
        var enemy = Spawn(302f, Team.Red, W("Club"), null, bp => bp.health = 600f);
        var club = enemy.holdingHandler.rightObject.gameObject;
        stealer.GetComponent<武器盗窃>().DoEffect(enemy.data.mainRig.transform, null);
        var thief = stealer.connectedData.unit;
        Assert.Equal(club.name + "(Clone)", thief.holdingHandler.rightObject.name);
        Assert.Same(thief.data, thief.WeaponHandler.rightWeapon.connectedData);
        Assert.False(enemy.holdingHandler.rightObject);
        Engine.Step(0.1f);
        Assert.False(club);
        // After the frame the stealer's own weapon is gone, and the stolen club copy is the
        // thief's right weapon.
        Assert.False(stealer);
        Assert.True(thief.holdingHandler.rightObject);
    }

    [Fact]
    public void WeaponTheftTakesRightBeforeLeftAndLeftWhenOnlyLeft()
    {
        var both = Spawn(310f, Team.Red, W("Club"), W("Katana"));
        var stealer = Stealer(312f, Team.Blue);
        var left = both.holdingHandler.leftObject;
        stealer.GetComponent<武器盗窃>().DoEffect(both.data.mainRig.transform, null);
        // The right hand is robbed first: the thief ends up with a Club copy, and the left katana
        // stays with its owner.
        Assert.StartsWith("Club", stealer.connectedData.unit.holdingHandler.rightObject.name);
        Assert.Same(left, both.holdingHandler.leftObject);

        var onlyLeft = Spawn(314f, Team.Red, null, W("Club"));
        // A joint is put on the left weapon so the test can check that the thief's copy ends
        // without one, while an unrelated joint on another object survives.
        onlyLeft.holdingHandler.leftObject.gameObject.AddComponent<ConfigurableJoint>();
        var keptJoint = new GameObject("battle-joint").AddComponent<ConfigurableJoint>();
        made.Add(keptJoint.gameObject);
        stealer = Stealer(316f, Team.Blue);
        var thief = stealer.connectedData.unit;
        stealer.GetComponent<武器盗窃>().DoEffect(onlyLeft.data.mainRig.transform, null);
        Assert.False(onlyLeft.holdingHandler.leftObject);
        Assert.StartsWith("Club", thief.holdingHandler.leftObject.name);
        Engine.Step(0.1f);
        Assert.Null(thief.holdingHandler.leftObject.GetComponent<ConfigurableJoint>());
        Assert.True(keptJoint);
    }

    [Fact]
    public void WeaponTheftIgnoresHealthyDeadTeammateAndUnarmedTargets()
    {
        var dead = Spawn(320f, Team.Red, W("Club"));
        dead.data.healthHandler.Die();
        // None of these targets (health 601, dead, teammate, unarmed) may be robbed, and the
        // stealer must still hold its own weapon after a frame.
        var targets = new[] { Spawn(322f, Team.Red, W("Club"), null, bp => bp.health = 601f), dead, Spawn(324f, Team.Blue, W("Club")), Spawn(326f, Team.Red, null) };
        foreach (var target in targets)
        {
            var stealer = Stealer(328f, Team.Blue);
            var held = target.holdingHandler.rightObject;
            stealer.GetComponent<武器盗窃>().DoEffect(target.data.mainRig.transform, null);
            Engine.Step(0.1f);
            Assert.True(stealer);
            Assert.Same(stealer, stealer.connectedData.unit.WeaponHandler.rightWeapon);
            Assert.Same(held, target.holdingHandler.rightObject);
        }
    }

    [Fact]
    public void HuskarlSwapDropsBothWeaponsAndTurnsTheUnitIntoARangedBowman()
    {
        var unit = Spawn(400f, Team.Red, W("Club"), W("Katana"), bp => bp.objectsToSpawnAsChildren = new[] { Pool("切换武器技能") });
        var swap = unit.GetComponentInChildren<HuskarlSwap>();
        var right = unit.holdingHandler.rightObject.gameObject;
        var left = unit.holdingHandler.leftObject.gameObject;
        // Set beforehand so the test can see the swap clear it.
        unit.data.weaponHandler.fistRefernce = unit.WeaponHandler.rightWeapon;
        var range = swap.bow.GetComponent<RangeWeapon>();
        float oldRange = range.maxRange;
        // range sits on swap.bow, which is asserted below to be the pool's own object rather than
        // a copy, so a maxRange changed by the swap would otherwise stay on that shared object.
        try
        {
            swap.DoMove(null, null, null);
            Assert.Same(Pool("斧头1"), swap.bow);
            Assert.Equal(swap.bow.name + "(Clone)", unit.holdingHandler.rightObject.name);
            Assert.False(unit.holdingHandler.leftObject);
            Assert.Null(unit.data.weaponHandler.fistRefernce);
            // The unit's movement becomes a single KeepRangedDistance, and its api reports
            // isRanged.
            Assert.IsType<KeepRangedDistance>(Assert.Single(unit.unitBlueprint.MovementComponents));
            Assert.True((bool)unit.api.GetField("isRanged"));
            Assert.Equal(300f, range.maxRange);
            Assert.NotNull(right.GetComponent<ShrinkAndDestroy>());
            Assert.NotNull(left.GetComponent<ShrinkAndDestroy>());
            // Both dropped weapons carry ShrinkAndDestroy and are gone after 30 frames, while the
            // new bow stays in the right hand.
            World.Frames(30);
            Assert.False(right);
            Assert.False(left);
            Assert.True(unit.holdingHandler.rightObject);
        }
        finally
        {
            range.maxRange = oldRange;
        }
    }

    [Fact]
    public void HuskarlSwapOnAOneHandedUnitStillEquipsTheBow()
    {
        // The unit holds only a left weapon, yet the bow still ends up in the right hand and the
        // left hand ends empty.
        var unit = Spawn(420f, Team.Blue, null, W("Katana"), bp => bp.objectsToSpawnAsChildren = new[] { Pool("切换武器技能") });
        var swap = unit.GetComponentInChildren<HuskarlSwap>();
        var range = swap.bow.GetComponent<RangeWeapon>();
        float oldRange = range.maxRange;
        try
        {
            swap.DoMove(null, null, null);
            Assert.Equal(swap.bow.name + "(Clone)", unit.holdingHandler.rightObject.name);
            Assert.False(unit.holdingHandler.leftObject);
        }
        finally
        {
            range.maxRange = oldRange;
        }
    }

    [Fact]
    public void ShrinkAndDestroyWaitsASecondThenShrinksAtItsSizePerSecond()
    {
        var go = new GameObject("battle-shrink");
        made.Add(go);
        go.transform.localScale = Vector3.one * 2f;
        go.AddComponent<ShrinkAndDestroy>();
        // Four frames of 0.25 s make up the one second wait, so the scale is still 2.
        World.Frames(4, 0.25f);
        Assert.Equal(Vector3.one * 2f, go.transform.localScale);
        // The fifth frame shrinks by the starting size per second: 2 × 0.25 = 0.5, leaving a scale
        // of 1.5.
        Engine.Step(0.25f);
        Assert.Equal(Vector3.one * 1.5f, go.transform.localScale);
        // Three more frames take off 0.5 each, from 1.5 down to 0, yet the object still exists; it
        // is destroyed during the following step.
        World.Frames(3, 0.25f);
        Assert.True(go);
        Engine.Step(0.25f);
        Assert.False(go);
    }

    static void Near(Color expected, Color actual)
    {
        // Compares channel by channel within 0.01, because the stub's Color equality is exact and
        // the tint is reached by interpolation.
        Assert.Equal(new[] { expected.r, expected.g, expected.b, expected.a }, new[] { actual.r, actual.g, actual.b, actual.a }, (x, y) => Math.Abs(x - y) < 0.01f);
    }

    [Fact]
    public void InfectionTintsKillsAndRaisesARedZombieOnTheOtherTeam()
    {
        var before = Units();
        var unit = Spawn(500f, Team.Blue, W("Club"));
        var club = unit.holdingHandler.rightObject;
        var bp = unit.unitBlueprint;
        var effect = Pool("感染の手").GetComponent<MeleeWeaponAddEffect>().EffectPrefab;
        // The infection effect is copied under the unit and started by hand rather than through a
        // weapon hit.
        var zomb = (Zombification)Object.Instantiate(effect, unit.transform);
        zomb.DoEffect();
        // Reading materials gives the renderer its own copies, so later reads of mat.color see the
        // colour set on this instance, the second material.
        var mat = unit.GetComponentInChildren<SkinnedMeshRenderer>().materials[1];
        var c0 = mat.color;
        World.Frames(151);
        // After 151 frames the colour is halfway from the starting colour to the red zombie colour
        // and the unit is still alive. After 150 more frames the unit is dead and fully tinted.
        Near(Color.Lerp(c0, UManager.redZombieColor, 0.5f), mat.color);
        Assert.False(unit.data.Dead);
        World.Frames(150);
        Assert.True(unit.data.Dead);
        Near(UManager.redZombieColor, mat.color);
        World.Frames(52);
        // Fifty-two frames after the death, exactly one new unit besides the original has
        // appeared.
        var zombie = Assert.Single(NewUnits(before), u => u != unit);
        // The zombie's blueprint and the club the dead unit left behind are recorded so that
        // Dispose removes them.
        made.Add(zombie.unitBlueprint);
        made.Add(club.gameObject);
        Assert.False(unit);
        Assert.True(club);
        // The victim was Blue, so the zombie fights for Red. It uses a separate blueprint named
        // Zombie, and the victim's blueprint keeps its own name.
        Assert.Equal(Team.Red, zombie.Team);
        Assert.Equal("Zombie", zombie.unitBlueprint.Name);
        Assert.NotEqual("Zombie", bp.Name);
        Assert.Equal("Minotaur_Death", zombie.unitBlueprint.GetField("deathRef"));
        Assert.Equal(new Vector3(500f, 0f, 0f), zombie.data.mainRig.position);
        // Every material of every renderer on the zombie carries the red zombie colour, not only
        // the second material.
        Assert.All(zombie.GetComponentsInChildren<Renderer>().SelectMany(r => r.materials), m => Assert.Equal(UManager.redZombieColor, m.color));
        Assert.Contains(zombie.GetComponentsInChildren<SpecialAbility>(), m => m.name == "zombiebite(Clone)");
        Assert.Equal("MinoTaurGrab(Clone)", zombie.holdingHandler.rightObject.name);
        Assert.Equal("MinoTaurGrab(Clone)", zombie.holdingHandler.leftObject.name);
    }

    [Fact]
    public void InfectionSparesPlayersTheBlacklistedBaseAndLooseEffects()
    {
        var effect = Pool("感染の手").GetComponent<MeleeWeaponAddEffect>().EffectPrefab;
        // An effect with no unit above it is started to check that it runs without a victim.
        var loose = Object.Instantiate(effect);
        made.Add(loose.gameObject);
        loose.DoEffect();
        var player = Spawn(520f, Team.Blue, W("Club"));
        player.unitType = Unit.UnitType.Player;
        // Swaps in the Stiffy base from the loader's dictionary in place of the club unit's base.
        var stiffy = Spawn(522f, Team.Blue, W("Club"), null, bp => bp.UnitBase = (GameObject)SLMALoader.SDic["bases"]["Stiffy"]);
        var before = Units();
        foreach (var unit in new[] { player, stiffy })
        {
            Object.Instantiate(effect, unit.transform).DoEffect();
            unit.data.healthHandler.Die();
        }
        // Sixty frames exceed the 52 after which other tests find a risen zombie, yet no unit
        // appears and neither body is removed.
        World.Frames(60);
        Assert.Empty(NewUnits(before));
        Assert.True(player);
        Assert.True(stiffy);
    }

    [Fact]
    public void SecondInfectionIsIgnoredAndAnUnarmedVictimRisesWithoutGrab()
    {
        var unit = Spawn(540f, Team.Red, null);
        var zomb = Object.Instantiate(Pool("感染の手").GetComponent<MeleeWeaponAddEffect>().EffectPrefab, unit.transform);
        zomb.DoEffect();
        // The second call must add nothing more: the Red unit rises once, as a Blue zombie with an
        // empty right hand.
        zomb.DoEffect();
        var before = Units();
        unit.data.healthHandler.Die();
        World.Frames(52);
        var zombie = Assert.Single(NewUnits(before));
        made.Add(zombie.unitBlueprint);
        Assert.Equal(Team.Blue, zombie.Team);
        Assert.False(zombie.holdingHandler.rightObject);
        Assert.False(unit);
    }

    GameObject Missile(float x, Vector3 velocity, Rigidbody target)
    {
        // Copies the pool missile to x on the line z = 0 and sets its velocity and target rig
        // directly.
        var p = Object.Instantiate(Pool("Super雷"), new Vector3(x, 0f, 0f), Quaternion.identity);
        made.Add(p);
        p.GetComponent<MoveTransform>().velocity = velocity;
        p.GetComponent<SpellTarget>().rig = target;
        return p;
    }

    [Fact]
    public void HomingSteersTowardsTheTargetRigAndOnlySpinsWithoutOne()
    {
        // Takes the magic missile projectile's up target, whose local rotation must be unchanged
        // at the end.
        var up = ((GameObject)SLMALoader.SDic["projectiles"]["P_MagicMissile"]).GetComponent<MoveTransformMissile>().upTarget;
        var rot = up.localRotation;
        var target = Spawn(620f, Team.Red, null);
        // The target stands 20 units along +x from a missile at rest, so after one 0.02 s frame
        // the missile's velocity must point towards +x.
        var homing = Missile(600f, Vector3.zero, target.data.mainRig);
        var idle = Missile(640f, new Vector3(0f, 0f, 5f), null);
        Engine.Step(0.02f);
        Assert.True(homing.GetComponent<MoveTransform>().velocity.x > 0f);
        var upBefore = idle.GetComponent<追踪>().upTarget.up;
        Engine.Step(0.02f);
        // Without a target the velocity stays (0, 0, 5), within the stub's 1e-5 Vector3 tolerance,
        // while the up target keeps turning.
        Assert.Equal(new Vector3(0f, 0f, 5f), idle.GetComponent<MoveTransform>().velocity);
        Assert.NotEqual(upBefore, idle.GetComponent<追踪>().upTarget.up);
        // Each missile has its own up target parented to itself, and the prefab's up target is
        // left untouched.
        Assert.Same(idle.transform, idle.GetComponent<追踪>().upTarget.parent);
        Assert.NotSame(homing.GetComponent<追踪>().upTarget, idle.GetComponent<追踪>().upTarget);
        Assert.Equal(rot, up.localRotation);
    }

    [Fact]
    public void AddEffectsSpawnsAScaledLoopingColouredChildAtVector3()
    {
        var hidden = new GameObject("battle-hidden");
        // The source lives under an inactive object, so it stays out of FindObjectsOfType and gets
        // no Awake from the stub.
        hidden.SetActive(false);
        made.Add(hidden);
        var source = Object.Instantiate((GameObject)SLMALoader.SDic["effects"]["E_FireArrowEffect"], hidden.transform);
        // Looping is switched off on the source so the test can show that the child has it
        // switched back on.
        source.GetComponent<ParticleSystem>().loop = false;
        var host = new GameObject("battle-effects");
        made.Add(host);
        host.transform.position = new Vector3(700f, 0f, 0f);
        var add = host.AddComponent<Add_effects>();
        add.effects = source;
        add.effectsSize = 2f;
        add.vector3 = new Vector3(1f, 2f, 3f);
        add.color = new Color(0.2f, 0.4f, 0.6f);
        Engine.Step(0.1f);
        var child = host.transform.GetChild(0);
        Assert.Equal(Vector3.one * 2f, child.localScale);
        // The child sits at vector3 in world space, not offset by the host's x of 700. It has
        // twice the unit scale and the given colour as its start colour.
        Assert.Equal(new Vector3(1f, 2f, 3f), child.position);
        Assert.True(child.GetComponent<ParticleSystem>().loop);
        Assert.Equal(add.color, child.GetComponent<ParticleSystem>().startColor);
    }

    [Fact]
    public void SbMonoGrowsItselfAndItsRootByHalfOnStart()
    {
        var root = new GameObject("battle-root");
        made.Add(root);
        var child = new GameObject("battle-child");
        child.transform.SetParent(root.transform);
        // One frame after the component is added, the child and the root are both scaled from 1 to
        // 1.5.
        child.AddComponent<傻逼青税写的mono类>();
        Engine.Step(0.1f);
        Assert.Equal(Vector3.one * 1.5f, root.transform.localScale);
        Assert.Equal(Vector3.one * 1.5f, child.transform.localScale);
    }

    [Fact]
    public void UndyingDeathActionFailsOnTheMissingPoolKey()
    {
        var unit = Spawn(800f, Team.Blue, Pool("青税·圣斧"));
        // The unit carries the 不死 component, and the pool key checked on the next line is asserted
        // to be missing.
        Assert.NotNull(unit.GetComponentInChildren<不死>());
        Assert.Null(Pool("尼玛看屁码"));
        Engine.Step(0.1f);
        // Die is expected to throw ArgumentException, the type the stub's Clone raises for a null
        // original. The unit must still read as dead afterwards.
        Assert.Throws<ArgumentException>(() => unit.data.healthHandler.Die());
        Assert.True(unit.data.Dead);
    }
}
