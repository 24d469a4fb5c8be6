// Stand-in for the game's loaded content (prefabs and assets), built from content.txt, written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HighlightingSystem;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Builds, once, every asset that content.txt lists, each from its category's template, under a hidden inactive
/// holder (assets are not in the scene), and registers it in the database list its category names.
/// </summary>
public static class GameContent
{
    static GameObject holder;
    static readonly List<Material> materials = new List<Material>();
    static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

    public static void Build()
    {
        if (holder) return;
        holder = new GameObject("GameContent") { hideFlags = HideFlags.HideAndDontSave };
        holder.SetActive(false);
        string category = null;
        using (var reader = new StreamReader(typeof(GameContent).Assembly.GetManifestResourceStream("content.txt")))
            foreach (string line in reader.ReadToEnd().Split('\n').Select(l => l.Trim()).Where(l => l != "" && l[0] != '#'))
            {
                if (line[0] == '[') category = line.Trim('[', ']');
                else Add(category, line.Split('>').Select(s => s.Trim()).ToArray());
            }
    }

    static void Add(string category, string[] p)
    {
        if (category == "Materials")
        {
            materials.Add(new Material { name = p[0] });
            return;
        }
        var list = typeof(LandfallUnitDatabase).GetField(category, BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(LandfallUnitDatabase.GetDatabase()) as IList;
        Type type = list?.GetType().GetGenericArguments()[0];
        Object asset = type == null || type == typeof(GameObject) ? Prefab(category, p) : (Object)Activator.CreateInstance(type);
        asset.name = p[0];
        if (asset is UnitBlueprint blueprint)
        {
            blueprint.UnitBase = built[p[1]];
            blueprint.RightWeapon = built[p[2]];
            blueprint.deathRef = p[0] + "_Death";
            blueprint.vocalRef = p[0] + "_Vocal";
        }
        if (asset is Faction faction)
            faction.Units = p.Skip(1).Select(n => Resources.FindObjectsOfTypeAll<UnitBlueprint>().First(b => b.name == n)).ToArray();
        IDatabaseEntity entity = asset as IDatabaseEntity ?? (asset as GameObject)?.GetComponent<IDatabaseEntity>();
        if (entity != null)
        {
            entity.Entity.Name = p[0];
            entity.Entity.GUID = DatabaseID.NewID();
        }
        list?.Add(asset);
    }

    static GameObject Prefab(string category, string[] p)
    {
        GameObject g = Child(holder, p[0]);
        built[p[0]] = g;
        switch (category)
        {
            case "Weapons":
                g.AddComponent<WeaponItem>();
                g.AddComponent<Holdable>();
                g.AddComponent<CollisionWeapon>();
                g.AddComponent<MeleeWeapon>();
                g.AddComponent<RangeWeapon>().ObjectToSpawn = p.Length > 1 ? built[p[1]] : null;
                Look<MeshRenderer>(g, 4, true);
                break;
            case "CharacterProps":
                g.AddComponent<PropItem>();
                Look<MeshRenderer>(g, 3, true);
                break;
            case "CombatMoves":
                g.AddComponent<SpecialAbility>();
                g.AddComponent<ConditionalEvent>().events = new[] { new ConditionalEventInstance { conditions = new[] { new EventCondition { value = 5f } }, moves = new Move[0] } };
                g.AddComponent<BlockMove>();
                g.AddComponent<SpawnObject>();
                g.AddComponent<DodgeMove>();
                g.AddComponent<Wings>();
                g.AddComponent<SpookySwords>();
                break;
            case "Projectiles":
                g.AddComponent<ProjectileEntity>();
                g.AddComponent<ProjectileHit>();
                g.AddComponent<MoveTransform>();
                g.AddComponent<SpellTarget>();
                var missile = g.AddComponent<MoveTransformMissile>();
                missile.upTarget = Child(g, "UpTarget").transform;
                missile.upForceOverRange = missile.upForceOverTimes = missile.dragOverTime = missile.forceOverTime = new AnimationCurve(new Keyframe(0f, 1f));
                Look<MeshRenderer>(g, 1, false);
                break;
            case "Explosions":
            case "Effects":
                if (category == "Explosions")
                {
                    g.AddComponent<Explosion>();
                    g.AddComponent<AddScreensShake>();
                }
                else
                {
                    g.AddComponent(typeof(GameContent).Assembly.GetType(p[1]));
                    g.AddComponent<PlaySoundEffect>();
                }
                g.AddComponent<ParticleSystem>();
                Look<ParticleSystemRenderer>(g, 1, false);
                break;
            case "UnitBases":
                UnitBase(g);
                break;
        }
        return g;
    }

    /// <summary>A unit body: handlers on the root, rigs for hip, head and hands, a team-coloured body, eyes.</summary>
    static void UnitBase(GameObject g)
    {
        Unit unit = g.AddComponent<Unit>();
        DataHandler data = unit.data = g.AddComponent<DataHandler>();
        data.unit = unit;
        data.healthHandler = g.AddComponent<HealthHandler>();
        HoldingHandler holding = unit.holdingHandler = g.AddComponent<HoldingHandler>();
        data.weaponHandler = unit.WeaponHandler = g.AddComponent<WeaponHandler>();
        unit.api = g.AddComponent<UnitAPI>();
        g.AddComponent<GeneralInput>();
        g.AddComponent<UnitSounds>();
        g.AddComponent<Highlighter>();
        Rigidbody[] rigs = new[] { "Hip", "Head", "HandR", "HandL" }.Select(n => Child(g, n).AddComponent<Rigidbody>()).ToArray();
        data.mainRig = rigs[0];
        (data.allRigs = g.AddComponent<RigidbodyHolder>()).AllRigs = rigs;
        holding.rightHand = rigs[2].transform;
        holding.leftHand = rigs[3].transform;
        Child(rigs[1].gameObject, "GooglyEyeL").AddComponent<GooglyEye>();
        Child(rigs[1].gameObject, "GooglyEyeR").AddComponent<GooglyEye>();
        Look<SkinnedMeshRenderer>(Child(g, "Body"), 3, true);
        GameObject eye = Child(holder, g.name + "_Eye");
        Look<MeshRenderer>(Child(eye, "EyeL"), 1, false);
        Look<MeshRenderer>(Child(eye, "EyeR"), 1, false);
        g.AddComponent<EyeSpawner>().eyeObject = eye;
    }

    static GameObject Child(GameObject parent, string name)
    {
        var g = new GameObject(name);
        g.transform.SetParent(parent.transform, false);
        return g;
    }

    /// <summary>A renderer with n material slots, and with team materials when team is set.</summary>
    static void Look<T>(GameObject g, int n, bool team) where T : Renderer
    {
        g.AddComponent<T>().sharedMaterials = Enumerable.Range(0, n).Select(i => materials[2 + i % (materials.Count - 2)]).ToArray();
        if (!team) return;
        TeamColor teamColor = g.AddComponent<TeamColor>();
        teamColor.redMaterial = materials[0];
        teamColor.blueMaterial = materials[1];
    }
}
