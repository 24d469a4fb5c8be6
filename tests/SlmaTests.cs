/*
 * Tests the SLMA helper library against the loaded game database. UPool keeps hidden named copies
 * under a Pooler object and registers them in the database lists. SLMATool builds factions, units,
 * clothing, moves, weapons, bases, campaigns and sprites. Raw reads private database fields by
 * reflection, so the tests can inspect the lists and id dictionaries that registration fills.
 * Copies are compared with their SDic sources to show the sources are unchanged. Tests that patch
 * shared tables or the pool registry restore them in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HighlightingSystem;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
using SLMA;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class SlmaTests
{
    static LandfallUnitDatabase Db { get { return LandfallUnitDatabase.GetDatabase(); } }

    /// <summary>
    /// Walks up the base types until a non-public instance field with this name is found. The field
    /// must exist somewhere in the chain.
    /// </summary>
    static object Raw(object o, string name)
    {
        Type t = o.GetType();
        while (t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic) == null) t = t.BaseType;
        return t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    /// <summary>
    /// These are the database lists that pooled objects are sorted into by their kind.
    /// </summary>
    static readonly string[] Lists = { "CombatMoves", "CharacterProps", "UnitBases", "Weapons", "Projectiles" };
    static List<GameObject> Objects(string key) { return (List<GameObject>)Raw(Db, key); }
    static GameObject Asset(string table, string name) { return (GameObject)SLMALoader.SDic[table][name]; }
    static UnitBlueprint Blueprint()
    {
        var unit = ScriptableObject.CreateInstance<UnitBlueprint>();
        unit.Entity.Name = "slma-unit";
        return unit;
    }
    /// <summary>
    /// A 2 by 2 sprite, used only to check that icons are passed through by reference.
    /// </summary>
    static Sprite Icon() { return Sprite.Create(new Texture2D(2, 2), new Rect(0, 0, 2, 2), new Vector2(0.5f, 0.5f)); }
    static Dictionary<DatabaseID, UnitBlueprint> UnitsById { get { return (Dictionary<DatabaseID, UnitBlueprint>)Raw(Db, "m_unitsById"); } }

    [Fact]
    public void PoolAddObjectStoresANamedHiddenCopyAndRegistersIt()
    {
        World.Load();
        var pool = UPool.MyPool;
        var source = Asset("weapons", "Katana");
        var sourceId = source.GetComponent<WeaponItem>().Entity.GUID;
        var icon = Icon();
        // By default, AddObject copies the source, hides the copy under the pool and registers it.
        var copy = pool.AddObject("slma-katana", source, icon: icon);
        var item = copy.GetComponent<WeaponItem>();
        Assert.NotSame(source, copy);
        Assert.Same(pool.Pooler.transform, copy.transform.parent);
        Assert.False(pool.Pooler.activeSelf);
        // The stored copy's name carries the pool's prefix, here "Tests:". The key passed in is
        // the entity name, and GetObject uses the same key.
        Assert.Equal("Tests:slma-katana", copy.name);
        Assert.All(copy.GetComponentsInChildren<Transform>(), t => Assert.Equal(HideFlags.DontSave, t.gameObject.hideFlags));
        Assert.Equal("slma-katana", item.Entity.Name);
        // The copy gets a fresh GUID, so it does not clash with the source in the id lookups. It
        // is also hidden from the editor by default.
        Assert.NotEqual(sourceId, item.Entity.GUID);
        Assert.Same(icon, item.Entity.SpriteIcon);
        Assert.Equal(false, Raw(item, "m_showInEditor"));
        Assert.Single(Objects("Weapons"), copy);
        Assert.Same(copy, pool.GetObject("slma-katana"));
    }

    [Fact]
    public void PoolRegistersEachKindOnceAndKeepsTheObjectWithoutCopy()
    {
        World.Load();
        var pool = UPool.MyPool;
        foreach (var list in Lists)
        {
            // With copy set to false, the given object itself is stored and reparented. The id and
            // showInEditor arguments are applied to its entity.
            var own = Object.Instantiate(Objects(list)[0]);
            Assert.Same(own, pool.AddObject("slma-own-" + list, own, false, id: 717171, showInEditor: true));
            var entity = own.GetComponent<IDatabaseEntity>();
            Assert.Equal(new DatabaseID(717171), entity.Entity.GUID);
            Assert.Equal(true, Raw(entity, "m_showInEditor"));
            Assert.Same(pool.Pooler.transform, own.transform.parent);
            // Adding the same object under a second name must not register it again. The counts
            // show it sits once in its own kind's list and in no other.
            pool.AddObject("slma-again-" + list, own, false);
            foreach (var other in Lists) Assert.Equal(other == list ? 1 : 0, Objects(other).Count(g => g == own));
        }
    }

    [Fact]
    public void PoolRejectsNullAndRepeatedNamesAndRemovesAtFrameEnd()
    {
        World.Load();
        var pool = UPool.MyPool;
        // A null source returns null and leaves nothing under that name.
        Assert.Null(pool.AddObject("slma-null", null));
        Assert.Null(pool.GetObject("slma-null"));
        var first = pool.AddObject("slma-dup", Asset("clothes", "Asia_Helmet002"));
        int count = Objects("CharacterProps").Count;
        // A repeated name throws ArgumentException before anything is registered. The list count
        // and the first entry are unchanged.
        Assert.Throws<ArgumentException>(() => pool.AddObject("slma-dup", Asset("clothes", "Asia_Helmet002")));
        Assert.Equal(count, Objects("CharacterProps").Count);
        Assert.Same(first, pool.GetObject("slma-dup"));
        var plain = new GameObject("slma-plain");
        pool.AddObject("slma-plain", plain, false);
        pool.RemoveObject("slma-plain");
        // Removing an unknown name does nothing.
        pool.RemoveObject("slma-none");
        Assert.Null(pool.GetObject("slma-plain"));
        // The removed object is still alive until the frame ends, which fits Unity's deferred
        // Destroy.
        Assert.True(plain != null);
        World.Frames(1);
        Assert.True(plain == null);
    }

    [Fact]
    public void PoolIsOnePerCallingAssembly()
    {
        World.Load();
        // The pools live in a private static dictionary keyed by the calling assembly.
        var pools = (Dictionary<Assembly, UPool>)typeof(UPool).GetField("instances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var mine = UPool.MyPool;
        Assert.Same(mine, UPool.MyPool);
        var dalnoria = pools[typeof(Dalnoria.UManager).Assembly];
        Assert.NotSame(mine, dalnoria);
        // The Dalnoria assembly's pool prefixes its names with "Dalnoria:" and is separate from
        // this one.
        Assert.Equal("Dalnoria:忍者面罩", dalnoria.GetObject("忍者面罩").name);
        Assert.Null(mine.GetObject("忍者面罩"));
        // A null entry for this assembly must not make MyPool return null. The original pool is
        // put back so later tests see it.
        pools[typeof(SlmaTests).Assembly] = null;
        try
        {
            Assert.NotNull(UPool.MyPool);
        }
        finally
        {
            pools[typeof(SlmaTests).Assembly] = mine;
        }
    }

    [Fact]
    public void FieldsAreReadAndWrittenByNameAlsoFromABaseType()
    {
        World.Load();
        var unit = Blueprint();
        var entity = new DatabaseEntity { Name = "slma-entity" };
        // SetField returns its target, allowing chained calls, and writes the entity field that
        // Entity then returns.
        Assert.Same(unit, unit.SetField("m_entity", entity));
        Assert.Same(entity, unit.Entity);
        Assert.Same(entity, unit.GetField("m_entity"));
        // An unknown field name gives null instead of throwing.
        Assert.Null(unit.GetField("slma-none"));
    }

    [Fact]
    public void HideFlagsCoverTheHierarchyButNotADestroyedOne()
    {
        World.Load();
        var all = new[] { "slma-root", "slma-mid", "slma-leaf", "slma-side" }.Select(n => new GameObject(n)).ToArray();
        all[1].transform.SetParent(all[0].transform);
        all[2].transform.SetParent(all[1].transform);
        all[3].transform.SetParent(all[0].transform);
        var root = all[0].transform;
        // The default flag is DontSave, applied to the root, the mid and leaf chain and the side
        // branch. The same transform is returned.
        Assert.Same(root, root.SetHideFlagsChildren());
        Assert.All(all, g => Assert.Equal(HideFlags.DontSave, g.hideFlags));
        SLMATool.SetFlagsChildren(root, HideFlags.HideInHierarchy);
        Assert.All(all, g => Assert.Equal(HideFlags.HideInHierarchy, g.hideFlags));
        Object.DestroyImmediate(all[0]);
        // On a destroyed root, the call still returns the transform and leaves the last flags in
        // place.
        Assert.Same(root, root.SetHideFlagsChildren(HideFlags.None));
        Assert.Equal(HideFlags.HideInHierarchy, all[0].hideFlags);
    }

    [Fact]
    public void CreateFactionIsListedAndRegisteredById()
    {
        World.Load();
        var units = new[] { Blueprint() };
        var icon = Icon();
        var made = SLMATool.CreateFaction("slma-made", units, icon);
        var given = SLMATool.CreateFaction("slma-given", id: 717172);
        Assert.Equal("slma-made", made.Entity.Name);
        Assert.Same(units, made.Units);
        Assert.Same(icon, made.Entity.SpriteIcon);
        // Without an id, the faction still gets a nonzero GUID. Without units, it gets an empty
        // array.
        Assert.NotEqual(new DatabaseID(0), made.Entity.GUID);
        Assert.Equal(new DatabaseID(717172), given.Entity.GUID);
        Assert.Empty(given.Units);
        var byId = (Dictionary<DatabaseID, Faction>)Raw(Db, "m_factionsById");
        foreach (var faction in new[] { made, given })
        {
            // Each faction appears once in the Factions list and is found by its GUID in
            // m_factionsById.
            Assert.Single((List<Faction>)Raw(Db, "Factions"), faction);
            Assert.Same(faction, byId[faction.Entity.GUID]);
        }
    }

    [Fact]
    public void AddUnitToFactionInsertsAppendsOrStartsTheArray()
    {
        World.Load();
        var u = Enumerable.Range(0, 3).Select(i => Blueprint()).ToArray();
        var faction = SLMATool.CreateFaction("slma-add", new[] { u[0] });
        // Without an index the unit is appended, index 0 inserts it at the front, and null is
        // ignored, giving [u2, u0, u1].
        SLMATool.AddUnitToFaction(u[1], faction);
        SLMATool.AddUnitToFaction(u[2], faction, 0);
        SLMATool.AddUnitToFaction(null, faction);
        Assert.Equal(new[] { u[2], u[0], u[1] }, faction.Units);
        faction.Units = null;
        // A null Units array is replaced by a new one-element array.
        SLMATool.AddUnitToFaction(u[1], faction, 0);
        Assert.Equal(new[] { u[1] }, faction.Units);
    }

    [Fact]
    public void CreateUnitClonesTheGivenBlueprintWithItsOwnEntity()
    {
        World.Load();
        var source = (UnitBlueprint)SLMALoader.SDic["blueprints"]["Minotaur"];
        var sourceId = source.Entity.GUID;
        var faction = SLMATool.CreateFaction("slma-units");
        faction.Units = null;
        var icon = Icon();
        // The clone shares the source's weapon references but gets its own name, icon and GUID,
        // registered in m_unitsById. Units are appended in call order to a faction whose array was
        // null.
        var unit = SLMATool.CreateUnit("slma-minotaur", source, faction, icon);
        var second = SLMATool.CreateUnit("slma-minotaur-2", source, faction);
        Assert.NotSame(source, unit);
        Assert.Same(source.RightWeapon, unit.RightWeapon);
        Assert.Equal("slma-minotaur", unit.Entity.Name);
        Assert.Same(icon, unit.Entity.SpriteIcon);
        Assert.NotEqual(sourceId, unit.Entity.GUID);
        Assert.Same(unit, UnitsById[unit.Entity.GUID]);
        Assert.Equal(new[] { unit, second }, faction.Units);
        Assert.Equal(sourceId, source.Entity.GUID);
    }

    [Fact]
    public void CreateUnitWithoutBlueprintStripsTheTribalTemplate()
    {
        World.Load();
        var template = (UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"];
        var props = template.m_props;
        // The template's props are swapped temporarily so that the stripping is visible. They are
        // restored in finally.
        template.m_props = new[] { Asset("clothes", "Tribal_Helmet002") };
        try
        {
            var faction = SLMATool.CreateFaction("slma-template");
            // A null blueprint clones the tribal template and keeps its base. It clears props and
            // right weapon and leaves a single KeepRangedDistance movement, while the template
            // itself keeps its weapon.
            var unit = SLMATool.CreateUnit("slma-ranged", null, faction);
            Assert.Same(template.UnitBase, unit.UnitBase);
            Assert.Null(unit.m_props);
            Assert.Null(unit.RightWeapon);
            Assert.IsType<KeepRangedDistance>(Assert.Single(unit.MovementComponents));
            Assert.Equal("slma-ranged", unit.Entity.Name);
            Assert.NotEqual(template.Entity.GUID, unit.Entity.GUID);
            Assert.Same(unit, UnitsById[unit.Entity.GUID]);
            Assert.Equal(new[] { unit }, faction.Units);
            Assert.NotNull(template.RightWeapon);
        }
        finally
        {
            template.m_props = props;
        }
    }

    [Fact]
    public void UnitCostWrapsANegativeCostAndUnitStatsSetsTheCostAsGiven()
    {
        World.Load();
        var unit = Blueprint();
        SLMATool.UnitCost(unit, 250);
        Assert.Equal(250u, unit.forceCost);
        // A negative cost is converted to uint without a range check, so -1 wraps to 4294967295,
        // uint.MaxValue.
        SLMATool.UnitCost(unit, -1);
        Assert.Equal(uint.MaxValue, unit.forceCost);
        SLMATool.UnitStats(unit, 900f, true, 70u, 2f, 3f, 4f, 5f, 0.8f, 1.2f, 6f, true);
        // The expected order follows the positional arguments: health, cost, balance, speed, turn,
        // step, min size, max size, mass and two-handed holding.
        Assert.Equal(new object[] { 900f, 70u, 2f, 3f, 4f, 5f, 0.8f, 1.2f, 6f, true }, new object[] { unit.health, unit.forceCost,
            unit.balanceMultiplier, unit.movementSpeedMuiltiplier, unit.turnSpeed, unit.stepMultiplier, unit.minSizeRandom, unit.maxSizeRandom,
            unit.massMultiplier, unit.holdinigWithTwoHands });
    }

    /// <summary>
    /// Checks that a clone sits under an inactive HideAndDontSave parent with every transform
    /// HideAndDontSave, while the source keeps None. For listed kinds it also checks a new GUID,
    /// unless newId is false, and that clone and source each appear once.
    /// </summary>
    static void AssertHiddenClone(GameObject source, GameObject clone, string list, bool newId = true)
    {
        Assert.NotSame(source, clone);
        Assert.False(clone.transform.parent.gameObject.activeSelf);
        Assert.Equal(HideFlags.HideAndDontSave, clone.transform.parent.gameObject.hideFlags);
        Assert.All(clone.GetComponentsInChildren<Transform>(), t => Assert.Equal(HideFlags.HideAndDontSave, t.gameObject.hideFlags));
        Assert.Equal(HideFlags.None, source.hideFlags);
        if (list == null) return;
        if (newId) Assert.NotEqual(source.GetComponent<IDatabaseEntity>().Entity.GUID, clone.GetComponent<IDatabaseEntity>().Entity.GUID);
        Assert.Single(Objects(list), clone);
        Assert.Single(Objects(list), source);
    }

    [Fact]
    public void CloneMethodsMakeHiddenCopiesInTheirLists()
    {
        World.Load();
        var cloth = Asset("clothes", "Asia_Shirt002");
        var clothing = SLMATool.CreateClothing(cloth);
        AssertHiddenClone(cloth, clothing, "CharacterProps");
        var move = SLMATool.CreateCombatMove("BlockShogun", "slma-move");
        // Combat move clones keep the source GUID, and an unknown move key throws
        // KeyNotFoundException.
        AssertHiddenClone(Asset("moves", "BlockShogun"), move, "CombatMoves", false);
        Assert.Equal("slma-move", move.name);
        Assert.Throws<KeyNotFoundException>(() => SLMATool.CreateCombatMove("slma-none", "slma-none"));
        var sword = Asset("weapons", "Katana");
        var weapon = SLMATool.CreateWeapon("Katana", "slma-weapon");
        AssertHiddenClone(sword, weapon, "Weapons");
        Assert.Equal("slma-weapon", weapon.name);
        Assert.Equal("slma-weapon", weapon.GetComponent<WeaponItem>().Entity.Name);
        var effectSource = Asset("effects", "E_IceSwordEffect");
        var effect = SLMATool.CreateEffect(effectSource.GetComponent<UnitEffectBase>(), "slma-effect");
        // Effect clones are hidden the same way but go into no database list.
        AssertHiddenClone(effectSource, effect.gameObject, null);
        Assert.Equal("slma-effect", effect.name);
        Assert.DoesNotContain(Lists, l => Objects(l).Contains(effect.gameObject));
    }

    [Fact]
    public void CreateUnitBaseDropsBothEyesAndTheHighlighterAtFrameEnd()
    {
        World.Load();
        var source = Asset("bases", "Mammoth");
        var unitBase = SLMATool.CreateUnitBase("Mammoth");
        AssertHiddenClone(source, unitBase, "UnitBases");
        // Both googly eyes are gone from the clone at once, while the source keeps its 2.
        Assert.Empty(unitBase.GetComponentsInChildren<GooglyEye>());
        Assert.Equal(2, source.GetComponentsInChildren<GooglyEye>().Length);
        var highlighter = unitBase.GetComponentInChildren<Highlighter>();
        Assert.True(highlighter != null);
        // The Highlighter is still present until a frame has run, unlike the eyes.
        World.Frames(1);
        Assert.True(highlighter == null);
        Assert.True(source.GetComponent<Highlighter>() != null);
        var bare = new GameObject("slma-bare");
        bare.AddComponent<Unit>();
        SLMALoader.SDic["bases"]["slma-bare"] = bare;
        try
        {
            // A base with only a Unit component and no eyes or highlighter must clone without
            // throwing. The clone is taken back out of UnitBases, and the temporary SDic entry is
            // removed in finally.
            Objects("UnitBases").Remove(SLMATool.CreateUnitBase("slma-bare"));
        }
        finally
        {
            SLMALoader.SDic["bases"].Remove("slma-bare");
            Object.DestroyImmediate(bare);
        }
    }

    static void AssertAppendedClone<T>(string key, Func<int, T> create) where T : EntityAsset
    {
        // The factory receives index 0 and must append a clone of the first entry at the end. The
        // first entry keeps its slot and GUID, the clone keeps its name, and the clone's GUID
        // appears only once in the list.
        var list = (List<T>)Raw(Db, key);
        var first = list[0];
        var id = first.Entity.GUID;
        int count = list.Count;
        var clone = create(0);
        Assert.Equal(count + 1, list.Count);
        Assert.Same(first, list[0]);
        Assert.Same(clone, list[count]);
        Assert.Equal(first.Entity.Name, clone.Entity.Name);
        Assert.Equal(id, first.Entity.GUID);
        Assert.Single(list, l => l.Entity.GUID.Equals(clone.Entity.GUID));
    }

    [Fact]
    public void CampaignLevelAndMapClonesAreAppendedWithNewIds()
    {
        World.Load();
        AssertAppendedClone("Campaigns", SLMATool.CreateCampaign);
        AssertAppendedClone("CampaignLevels", SLMATool.CreateCampaignLevel);
        AssertAppendedClone("Maps", SLMATool.CreateMap);
        Assert.Same(Raw(Db, "Weapons"), SLMATool.组("Weapons"));
        Assert.Same(Raw(Db, "Maps"), SLMATool.super组<MapAsset>("Maps"));
        // The non-generic 组 returns null for Maps, while super组<MapAsset> returns that list.
        Assert.Null(SLMATool.组("Maps"));
    }

    [Fact]
    public void EditWeaponsSetMeleeStatsAndRangedStatsOnTheProjectile()
    {
        World.Load();
        var melee = new GameObject("slma-melee");
        var blade = new GameObject("slma-blade");
        blade.transform.SetParent(melee.transform);
        var m = melee.AddComponent<MeleeWeapon>();
        var hit = blade.AddComponent<CollisionWeapon>();
        SLMATool.EditMeleeWeapon(melee, 1f, 2f, 3f, 4f, 5f, 6f);
        // The sixth argument goes to requiredPowerToParry. Damage, force and shake go to the
        // CollisionWeapon on the child blade.
        Assert.Equal(new[] { 1f, 2f, 6f, 3f, 4f, 5f }, new[] { m.internalCooldown, m.maxRange, m.requiredPowerToParry, hit.damage, hit.onImpactForce, hit.screenShakeMultiplier });
        var ranged = Object.Instantiate(Asset("weapons", "Throw_FireBall"));
        var projectile = Object.Instantiate(Asset("projectiles", "P_MagicMissile"));
        SLMATool.EditRangeWeapon(ranged, projectile, 7f, 8f, 9f, 10f, 11f, 12f);
        var r = ranged.GetComponent<RangeWeapon>();
        var p = projectile.GetComponent<ProjectileHit>();
        // EditRangeWeapon also makes the given projectile the weapon's spawn object. Damage,
        // force, shake and block power go to the projectile, not the weapon.
        Assert.Same(projectile, r.ObjectToSpawn);
        Assert.Equal(new[] { 7f, 8f, 9f, 10f, 11f, 12f }, new[] { r.internalCooldown, r.maxRange, p.damage, p.force, p.shakeAmount, p.blockPoweredNeeded });
        foreach (var g in new[] { melee, ranged, projectile }) Object.DestroyImmediate(g);
    }

    [Fact]
    public void MaterialSwapperSetsTeamMaterialsWithOrWithoutARootTeamColor()
    {
        World.Load();
        Material blue = new Material { name = "slma-blue" }, red = new Material { name = "slma-red" };
        var weapon = Object.Instantiate(Asset("weapons", "Club"));
        // Blue is passed before red, and the Club's existing TeamColor receives both materials.
        SLMATool.材料替换者(weapon, blue, red);
        var team = Assert.Single(weapon.GetComponentsInChildren<TeamColor>());
        Assert.Same(red, team.redMaterial);
        Assert.Same(blue, team.blueMaterial);
        var plain = new GameObject("slma-look");
        foreach (var n in new[] { "slma-look-a", "slma-look-b" })
            new GameObject(n).AddComponent<MeshRenderer>().transform.SetParent(plain.transform);
        SLMATool.材料替换者(plain, blue, red);
        // With no TeamColor present, the root gets none, and each renderer gets its own TeamColor
        // with the same pair.
        Assert.Null(plain.GetComponent<TeamColor>());
        Assert.All(plain.GetComponentsInChildren<Renderer>(), x =>
        {
            var t = Assert.Single(x.gameObject.GetComponentsInChildren<TeamColor>());
            Assert.Same(red, t.redMaterial);
            Assert.Same(blue, t.blueMaterial);
        });
        Object.DestroyImmediate(weapon);
        Object.DestroyImmediate(plain);
    }

    [Fact]
    public void SpriteFromAPngFileHasTheImageSizeAndACentredPivot()
    {
        World.Load();
        // A unique temp path avoids clashes between runs, and the file is deleted in finally.
        var path = Path.Combine(Path.GetTempPath(), "slma-" + Guid.NewGuid() + ".png");
        File.WriteAllBytes(path, Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAYAAAAECAAAAACIbxGfAAAAC0lEQVR42mNgwA0AABwAAcdGaXkAAAAASUVORK5CYII="));
        try
        {
            var sprite = SLMATool.SpritesSLMA(path);
            // The 6 by 4 image gives a pivot of 3 and 2, its centre in pixels. A missing file
            // returns null.
            Assert.Equal(new[] { 6f, 4f, 3f, 2f }, new[] { sprite.rect.width, sprite.rect.height, sprite.pivot.x, sprite.pivot.y });
            Assert.Null(SLMATool.SpritesSLMA(path + ".missing"));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
