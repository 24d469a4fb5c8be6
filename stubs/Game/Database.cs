// Stand-in for the game's unit database and its entities (Landfall.TABS), written from its callers in this repository.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Landfall.TABS
{
    public enum Team { Red, Blue }

    /// <summary>The one database; mods read its private lists by name.</summary>
    public class LandfallUnitDatabase
    {
        static LandfallUnitDatabase instance;
        private List<Faction> Factions = new List<Faction>();
        private List<UnitBlueprint> Units = new List<UnitBlueprint>();
        private List<GameObject> UnitBases = new List<GameObject>(), Weapons = new List<GameObject>(), CombatMoves = new List<GameObject>(),
            CharacterProps = new List<GameObject>(), Projectiles = new List<GameObject>();
        private List<TABSCampaignAsset> Campaigns = new List<TABSCampaignAsset>();
        private List<TABSCampaignLevelAsset> CampaignLevels = new List<TABSCampaignLevelAsset>();
        private List<MapAsset> Maps = new List<MapAsset>();
        private Dictionary<DatabaseID, Faction> m_factionsById = new Dictionary<DatabaseID, Faction>();
        private Dictionary<DatabaseID, UnitBlueprint> m_unitsById = new Dictionary<DatabaseID, UnitBlueprint>();

        public static LandfallUnitDatabase GetDatabase() { return instance ?? (instance = new LandfallUnitDatabase()); }
        public void AddFactionWithID(Faction faction) { m_factionsById[faction.Entity.GUID] = faction; }
        public void AddUnitWithID(UnitBlueprint unit) { m_unitsById[unit.Entity.GUID] = unit; }
    }

    [Serializable]
    public struct DatabaseID
    {
        static int last;
        private int m_ID;
        public DatabaseID(int id) { m_ID = id; }
        public static DatabaseID NewID() { return new DatabaseID(++last); }
    }

    [Serializable]
    public class DatabaseEntity
    {
        public DatabaseID GUID;
        public string Name;
        public Sprite SpriteIcon;
        public void GenerateNewID() { GUID = DatabaseID.NewID(); }
    }

    public interface IDatabaseEntity
    {
        DatabaseEntity Entity { get; }
    }

    /// <summary>A database asset that is not a prefab: blueprints, factions, campaigns, levels, maps.</summary>
    public class EntityAsset : ScriptableObject, IDatabaseEntity
    {
        private DatabaseEntity m_entity = new DatabaseEntity();
        public DatabaseEntity Entity { get { return m_entity; } }
    }

    public class Faction : EntityAsset
    {
        public UnitBlueprint[] Units;
        public Color m_FactionColor;
        public void Init()
        {
            Entity.GenerateNewID();
            Units = new UnitBlueprint[0];
        }
    }

    public class TABSCampaignAsset : EntityAsset { }
    public class TABSCampaignLevelAsset : EntityAsset { }
    public class MapAsset : EntityAsset { }
    public class PropItemData { }

    /// <summary>The database entity carried by a prefab.</summary>
    public class CharacterItem : MonoBehaviour, IDatabaseEntity
    {
        private DatabaseEntity m_entity = new DatabaseEntity();
        private bool m_showInEditor = true;
        public DatabaseEntity Entity { get { return m_entity; } }
    }

    public class PropItem : CharacterItem { }
    public class WeaponItem : CharacterItem { }
    public class ProjectileEntity : CharacterItem { }
}

namespace Landfall.TABS.UnitEditor
{
    public class SpecialAbility : CharacterItem { }
}

namespace Landfall.TABS.AI.Components.Modifiers
{
    public interface IMovementComponent { }
    public class KeepRangedDistance : IMovementComponent { }
    public class KeepPreferredDistance : IMovementComponent { }
}

namespace Landfall.TABS.AI.Components.Tags
{
    public class EnemyLeastWeightTargeting { }
}
