/*
 * Tests the Dalnoria mod after World.Load has run. Factions, blueprints and pooled object copies
 * are looked up by name, through SLMALoader.SDic tables, World.Pool and the unit database. Most
 * tests compare a pooled copy with the game's source asset in SDic, showing that tuning changed
 * the copy while the source kept its stock values. Each test calls World.Load first. The helpers
 * build throwaway blueprints, which are destroyed with DestroyImmediate along with any units
 * spawned from them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx.Bootstrap;
using Dalnoria;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using SLMA;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class DalnoriaTests
{
    /// <summary>
    /// Expected grey used three times in the pants tint checks: the third material slot and both
    /// team materials.
    /// </summary>
    static readonly Color Grey4 = new Color(0.4f, 0.4f, 0.4f);

    static GameObject Pool(string key) => World.Pool(key);

    /// <summary>
    /// Fetches a stock asset from the SDic table named by table and key. The cast requires the
    /// entry to be a GameObject.
    /// </summary>
    static GameObject Src(string table, string key) { return (GameObject)SLMALoader.SDic[table][key]; }
    /// <summary>
    /// Materials come from the shared SDic table, so Assert.Same against this proves a renderer
    /// still uses the game's material rather than a tinted copy.
    /// </summary>
    static Material Mat(string key) { return (Material)SLMALoader.SDic["materials"][key]; }
    /// <summary>
    /// Single throws on zero or several matches, so every lookup also checks that the mod created
    /// exactly one blueprint with that name.
    /// </summary>
    static UnitBlueprint Unit(string name) { return Resources.FindObjectsOfTypeAll<UnitBlueprint>().Single(b => b.Entity.Name == name); }
    static string Name(UnitBlueprint b) { return b.Entity.Name; }

    static Faction[] Factions()
    {
        // The database's Factions list is read by name through GetField. A null faction name is
        // treated as empty so it is filtered out, and the result keeps the list's order.
        return ((List<Faction>)LandfallUnitDatabase.GetDatabase().GetField("Factions")).Where(f => (f.Entity.Name ?? "").StartsWith("税")).ToArray();
    }

    static UnitBlueprint Blueprint(string name)
    {
        // The blueprint is not registered anywhere. Object name and entity name are both set to
        // the given name, and callers must destroy it.
        var b = ScriptableObject.CreateInstance<UnitBlueprint>();
        b.name = b.Entity.Name = name;
        return b;
    }

    [Fact]
    public void StartLoadsDalnoriaAndRunsInitEveryHandlerAndEveryBlueprint()
    {
        World.Load();
        // The plugin registered under this key must be an instance of Dalnoria.Loader.
        Assert.Equal("Dalnoria.Loader", Chainloader.Plugins["SLMAtemplate.Dalnoria"].GetType().FullName);
        Assert.Equal(UManager.模组名字, Resources.FindObjectsOfTypeAll<Main>().Single().gameObject.name);
        // Faction order matters here: creation order decides the f[0], f[1] and f[2] indexing used
        // in the next test.
        Assert.Equal(new[] { "税士军", "税次元", "税刺党" }, Factions().Select(f => f.Entity.Name));
        Assert.Equal(new Vector3(0.85f, 0.85f, 0.85f), Pool("剑1").transform.localScale);
        // One tuned cost serves as evidence that the per-blueprint setup ran during load.
        Assert.Equal(11000u, Unit("税刺党老大").forceCost);
    }

    [Fact]
    public void InitAddsFactionsUnitsRiderFieldsAndTunedPoolCopies()
    {
        World.Load();
        var f = Factions();
        // GUIDs and colours are compared per index, so both depend on the faction order checked in
        // the start test.
        Assert.Equal(new[] { new DatabaseID(98899889), new DatabaseID(10235648), new DatabaseID(4986516) }, f.Select(x => x.Entity.GUID));
        Assert.Equal(new[] { new Color(0.5f, 0.5f, 0.5f), new Color(0.3f, 1f, 2f), new Color(1.8f, 1.8f, 0f) }, f.Select(x => x.m_FactionColor));
        Assert.All(f, x => Assert.Equal(new Rect(0, 0, 64, 64), x.Entity.SpriteIcon.rect));
        // Unit arrays are compared element by element, so roster order is part of the expected
        // result.
        Assert.Equal(new[] { "税士军侍从", "税士军弓箭手", "税士军狂战士", "税士军骑兵", "税士军の军队长", "税士军刺客", "税士军大魔法师" }, f[0].Units.Select(Name));
        Assert.Equal(new[] { "青税", "焰之巨人", "霓虹武士", "霓虹将军", "时间忍者", "死灵法师" }, f[1].Units.Select(Name));
        Assert.Equal(new[] { "税刺党摔跤手", "税刺党枪手", "税刺党重甲士", "税刺党战车", "税刺党老大" }, f[2].Units.Select(Name));
        // The first unit of the second faction has a 64 by 64 icon, while the first unit of the
        // first faction has none.
        Assert.Equal(new Rect(0, 0, 64, 64), f[1].Units[0].Entity.SpriteIcon.rect);
        Assert.Null(f[0].Units[0].Entity.SpriteIcon);
        // These UManager blueprint fields must be filled during load and carry matching entity
        // names.
        var kept = new[] { UManager.骷髅兵, UManager.税刺党士兵, UManager.税次元骑兵本体, UManager.税刺党老大本体, UManager.税刺党炮台本体, UManager.税刺党战车本体 };
        Assert.Equal(new[] { "骷髅兵", "税刺党士兵", "税次元骑兵本体", "税刺党老大本体", "税刺党炮台本体", "税刺党战车本体" }, kept.Select(Name));
        // Assert.Same shows the chariot body holds the game's own Club asset, not a pooled copy.
        Assert.Same(Src("weapons", "Club"), UManager.税刺党战车本体.RightWeapon);

        var spike = Pool("刺").GetComponent<Explosion>();
        // Damage, radius and the team-mate flag are checked together on the pooled spike
        // explosion.
        Assert.Equal((1.5f, 1f, true), (spike.damage, spike.radius, spike.ignoreTeamMates));
        Assert.Equal(new Vector3(1.2f, 1.2f, 1.2f), Pool("刺").transform.localScale);
        Assert.Equal(5f, Pool("刺2").GetComponent<Explosion>().damage);
        // The source explosion keeps damage 0 and radius 0, so the tuning above reached only the
        // pooled copy.
        Assert.Equal((0f, 0f), (Src("explosions", "E_BoneSpell").GetComponent<Explosion>().damage, Src("explosions", "E_BoneSpell").GetComponent<Explosion>().radius));
        var ice = Pool("冰效果").GetComponent<Effect_IceArrow>();
        Assert.Equal((2.8f, new Color(0, 1.5f, 2f)), (ice.damageMultiplier, ice.iceMaterial.color));
        // The stock ice effect keeps multiplier 1, against 2.8 on the pooled copy.
        Assert.Equal(1f, Src("effects", "E_IceSwordEffect").GetComponent<Effect_IceArrow>().damageMultiplier);

        // The pooled model's eye spawner points at the pooled eye object, and every mesh renderer
        // under it shares Glow_Blue. The Humanoid base's eye keeps none of it.
        var eye = Pool("青税模型").GetComponent<EyeSpawner>().eyeObject;
        Assert.Same(Pool("闪电眼"), eye);
        Assert.All(eye.GetComponentsInChildren<MeshRenderer>(), r => Assert.Same(Mat("Glow_Blue"), r.sharedMaterial));
        Assert.DoesNotContain(Src("bases", "Humanoid").GetComponent<EyeSpawner>().eyeObject.GetComponentsInChildren<MeshRenderer>(), r => r.sharedMaterial == Mat("Glow_Blue"));

        // MasterObject is inactive, yet its zombiebite child still carries a SpecialAbility
        // component.
        Assert.False(UManager.MasterObject.activeInHierarchy);
        Assert.NotNull(UManager.MasterObject.transform.Find("zombiebite").GetComponent<Landfall.TABS.UnitEditor.SpecialAbility>());
    }

    [Fact]
    public void SetBlueprintTunesTheBlueprintsItNamesAndLeavesOthersAlone()
    {
        World.Load();
        var horse = Unit("税士军骑兵");
        // Cost, health, mass and speed are compared as one tuple, so any single mismatch fails the
        // check.
        Assert.Equal((1200u, 800f, 88f, 2f), (horse.forceCost, horse.health, horse.massMultiplier, horse.movementSpeedMuiltiplier));
        Assert.Same(Pool("税士军马模型"), horse.UnitBase);
        // The horse blueprint carries exactly one rider, and it is the kept body blueprint.
        Assert.Same(UManager.税次元骑兵本体, Assert.Single(horse.Riders));
        var axe = Unit("青税");
        Assert.Same(Pool("青税·圣斧"), axe.RightWeapon);
        // Both hands must hold the very same pooled axe object.
        Assert.Same(axe.RightWeapon, axe.LeftWeapon);
        var necro = Unit("死灵法师");
        Assert.Equal((6600u, 1.26f), (necro.forceCost, necro.movementSpeedMuiltiplier));
        Assert.IsType<KeepRangedDistance>(Assert.Single(necro.MovementComponents));
        Assert.Equal(1.5f, Unit("时间忍者").movementSpeedMuiltiplier);

        var other = Blueprint("dal-nobody");
        // A name SetBlueprint does not handle leaves the blueprint at its defaults: cost 0, health
        // 100, multipliers 1 and null references.
        UManager.SetBlueprint(other, LandfallUnitDatabase.GetDatabase());
        Assert.Equal((0u, 100f, 1f, 1f), (other.forceCost, other.health, other.damageMultiplier, other.movementSpeedMuiltiplier));
        Assert.True(other.UnitBase == null && other.RightWeapon == null && other.m_props == null && other.Riders == null);
        Object.DestroyImmediate(other);
    }

    [Fact]
    public void EveryDalnoriaBlueprintFindsTheObjectsItNames()
    {
        World.Load();
        // Mod blueprints are picked out as those whose name has any character above 0x2E80. A null
        // name is treated as empty, and exactly 25 are expected.
        var mod = Resources.FindObjectsOfTypeAll<UnitBlueprint>().Where(b => (b.Entity.Name ?? "").Any(c => c > 0x2E80)).ToArray();
        Assert.Equal(25, mod.Length);
        // Assert.True on a Unity object uses its bool conversion, which is false for null or
        // destroyed objects. Each missing reference is reported under its blueprint's name.
        Assert.All(mod, b => Assert.All(
            (b.m_props ?? new GameObject[0]).Concat(b.objectsToSpawnAsChildren ?? new GameObject[0]).Cast<Object>().Concat(b.Riders ?? new UnitBlueprint[0]),
            o => Assert.True(o, b.Entity.Name)));
        // Names are sorted so that the comparison does not depend on FindObjectsOfTypeAll order.
        Assert.Equal(new[] { "税刺党炮台本体", "税士军骑兵" }, mod.Where(b => !b.RightWeapon).Select(Name).OrderBy(n => n));
    }

    [Fact]
    public void SetWeaponTunesOnlyThePooledCopyItNames()
    {
        World.Load();
        var sword = Pool("剑2");
        // The spawners are compared in child order: time stop first, then the second spike.
        Assert.Equal(new[] { Pool("时停"), Pool("刺2") }, sword.GetComponentsInChildren<MeleeWeaponSpawn>().Select(s => s.objectToSpawn));
        Assert.Equal((1.6f, 22f), (sword.GetComponent<MeleeWeapon>().internalCooldown, sword.GetComponent<CollisionWeapon>().damage));
        Assert.Equal(new[] { Pool("地刺=") }, Pool("屠剑").GetComponentsInChildren<MeleeWeaponSpawn>().Select(s => s.objectToSpawn));
        var king = Src("weapons", "KingSword");
        // The stock KingSword has no spawners and zero cooldown and damage, so those edits exist
        // only on the pooled swords.
        Assert.Empty(king.GetComponentsInChildren<MeleeWeaponSpawn>());
        Assert.Equal((0f, 0f), (king.GetComponent<MeleeWeapon>().internalCooldown, king.GetComponent<CollisionWeapon>().damage));
        Assert.Same(Pool("雷发射物"), Pool("雷1").GetComponent<RangeWeapon>().ObjectToSpawn);
        // The stock thrower still fires P_Zeus, while the pooled copy fires the pooled projectile.
        Assert.Same(Src("projectiles", "P_Zeus"), Src("weapons", "Throw_Thunderbolt").GetComponent<RangeWeapon>().ObjectToSpawn);
    }

    [Fact]
    public void SetProjectileTunesThePooledWeaponsProjectilesNotTheGames()
    {
        World.Load();
        var thunder = Pool("雷1").GetComponent<RangeWeapon>().ObjectToSpawn;
        Assert.NotNull(thunder.GetComponent<追踪>());
        // The homing component is present, and the single hit spawn produces the pooled lightning.
        Assert.Same(Pool("雷电"), Assert.Single(thunder.GetComponent<ProjectileHit>().objectsToSpawn).objectToSpawn);
        var star = Pool("手里剑").GetComponent<RangeWeapon>().ObjectToSpawn;
        Assert.Same(Pool("时停2"), Assert.Single(star.GetComponent<ProjectileHit>().objectsToSpawn).objectToSpawn);
        // Other pooled moves reuse these same projectile objects rather than their own copies.
        Assert.Same(thunder, Pool("御雷").GetComponent<SpookySwords>().sourceSword);
        Assert.Same(star, Pool("霓虹风暴").GetComponent<SpawnObject>().objectToSpawn);
        // None of the five stock projectiles gains homing or hit spawns.
        foreach (var name in new[] { "P_Zeus", "P_FireBall", "P_Shuriken", "P_Revolver", "P_Musket" })
        {
            Assert.Null(Src("projectiles", name).GetComponent<追踪>());
            Assert.Empty(Src("projectiles", name).GetComponent<ProjectileHit>().objectsToSpawn);
        }
    }

    [Fact]
    public void SetCombatMoveTunesOnlyThePooledCopyItNames()
    {
        World.Load();
        var block = Pool("霓虹格挡").GetComponent<BlockMove>();
        // The block values are pushed to type extremes, while the stock BlockAlways keeps angle 0.
        Assert.Equal((float.MaxValue, float.MaxValue, int.MaxValue, float.MinValue), (block.blockAngle, block.blockPower, block.projectilesPerBlock, block.timeBetweenMeleeBlocks));
        Assert.Equal(0f, Src("moves", "BlockAlways").GetComponent<BlockMove>().blockAngle);
        // Only the first condition of the first event is tuned: 4 on the copy against 5 on the
        // stock move.
        Assert.Equal(4f, Pool("霓虹居合斩").GetComponent<ConditionalEvent>().events[0].conditions[0].value);
        Assert.Equal(5f, Src("moves", "Move_Shogun_Slash").GetComponent<ConditionalEvent>().events[0].conditions[0].value);
        Assert.Equal(10f, Pool("吼叫").GetComponent<ConditionalEvent>().events[0].conditions[0].value);
        var freeze = Pool("范围冰冻").GetComponent<SpawnObject>();
        Assert.Equal((15, Pool("冰冻效果")), (freeze.numberToSpawn, freeze.objectToSpawn));
        Assert.Equal(1, Src("moves", "Move_BansheeScream").GetComponent<SpawnObject>().numberToSpawn);
        // Removal of Wings from the pooled move is checked only after one frame has run.
        World.Frames(1);
        Assert.Null(Pool("御雷").GetComponent<Wings>());
        Assert.NotNull(Src("moves", "SwordCasting").GetComponent<Wings>());
    }

    [Fact]
    public void SetClothesAndSetEffectsTintOnlyTheirPooledCopies()
    {
        World.Load();
        var pants = Pool("裤2");
        // Material colours are checked per slot: white, 0.5 grey, then Grey4.
        Assert.Equal(new[] { Color.white, new Color(0.5f, 0.5f, 0.5f), Grey4 }, pants.GetComponent<Renderer>().sharedMaterials.Select(m => m.color));
        var team = pants.GetComponent<TeamColor>();
        Assert.Equal((Grey4, Grey4), (team.redMaterial.color, team.blueMaterial.color));
        // The stock pants still reference the shared TABS_Red material.
        Assert.Same(Mat("TABS_Red"), Src("clothes", "Vlad_Pantsandshoes001").GetComponent<TeamColor>().redMaterial);
        Assert.All(Pool("霓虹燃烧2").GetComponent<Renderer>().sharedMaterials, m => Assert.Equal(new Color(0, 3, 3), m.color));
        Assert.All(Pool("冰火灼烧").GetComponent<Renderer>().sharedMaterials, m => Assert.Equal(new Color(0, 1.5f, 2), m.color));
        // Each stock renderer material must be the same instance as the SDic entry of that name,
        // showing the tint was applied to copies.
        Assert.All(Src("effects", "6__E_FireArrowEffect").GetComponent<Renderer>().sharedMaterials, m => Assert.Same(Mat(m.name), m));
    }

    [Fact]
    public void TintsAtLoadNeverReachTheGamesSharedMaterials()
    {
        World.Load();
        // Every shared material stays white after loading, whatever tints the pooled copies got.
        Assert.All(SLMALoader.SDic["materials"].Values.Cast<Material>(), m => Assert.Equal(Color.white, m.color));
    }

    [Fact]
    public void SetUnitsMakesTheGeneralsModelBlackForBothTeams()
    {
        World.Load();
        var general = Blueprint("dal-general");
        // Reading the blueprint's UnitBase yields the pooled general model, which is then spawned
        // for each team.
        general.UnitBase = Unit("霓虹将军").UnitBase;
        Assert.Same(Pool("霓虹将军模型"), general.UnitBase);
        foreach (var side in new[] { Team.Red, Team.Blue })
        {
            var unit = general.Spawn(Vector3.zero, Quaternion.identity, side)[0];
            // The body renders with the shared black material for both Red and Blue.
            Assert.Same(Mat("black"), unit.GetComponentInChildren<SkinnedMeshRenderer>().sharedMaterial);
            Object.DestroyImmediate(unit);
        }
        Object.DestroyImmediate(general);
        // The stock Humanoid base keeps a single TeamColor with the red material unchanged.
        Assert.Same(Mat("TABS_Red"), Assert.Single(Src("bases", "Humanoid").GetComponentsInChildren<TeamColor>()).redMaterial);
    }

    [Fact]
    public void SetUnitsRetintsAModelWhoseRootHasATeamColorAndAChildRendererNone()
    {
        World.Load();
        foreach (var key in new[] { "霓虹将军模型", "青税模型", "焰之巨人模型" })
        {
            // The pooled model is copied and given its name back, because Instantiate appends
            // "(Clone)" to the name.
            var unit = Object.Instantiate(Pool(key));
            unit.name = Pool(key).name;
            // A root TeamColor and a bare child MeshRenderer with no TeamColor are added. The
            // body's materials are cleared so that any non-null value afterwards comes from
            // SetUnits.
            unit.AddComponent<TeamColor>();
            new GameObject("dal-bare").AddComponent<MeshRenderer>().transform.SetParent(unit.transform);
            var body = unit.GetComponentInChildren<SkinnedMeshRenderer>().GetComponent<TeamColor>();
            body.redMaterial = body.blueMaterial = null;
            UManager.SetUnits(unit.GetComponent<Unit>(), LandfallUnitDatabase.GetDatabase());
            // Both materials are set again for each of the three models.
            Assert.True(body.redMaterial && body.blueMaterial, key);
            Object.DestroyImmediate(unit);
        }
    }

    [Fact]
    public void RiderSetsTheBlueprintsRiders()
    {
        World.Load();
        var mount = Blueprint("dal-mount");
        var rider = Blueprint("dal-rider");
        // Rider makes the given array the mount's riders.
        UManager.Rider(mount, new[] { rider });
        Assert.Same(rider, Assert.Single(mount.Riders));
        Object.DestroyImmediate(mount);
        Object.DestroyImmediate(rider);
    }
}
