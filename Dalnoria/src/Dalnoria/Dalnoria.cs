/*
 * Sets up the mod at load time: Loader's Awake creates a persistent GameObject and attaches Main.
 * Main's Awake prepares UManager with the unit database, then walks every loaded GameObject and
 * UnitBlueprint. Each one is passed to the UManager setters that match its components.
 * UManager.Init is called before this scan, so UManager already has the database when the first
 * setter runs.
 */
using BepInEx;
using Landfall.TABS;
using Landfall.TABS.UnitEditor;
using UnityEngine;
namespace Dalnoria
{
    [BepInPlugin("SLMAtemplate.Dalnoria", "Dalnoria", "1.0.0")]

    internal class Loader : BaseUnityPlugin
    {
        private void Awake()
        {
            Debug.Log("运行核心！");
            Debug.Log("本模组制作by " + UManager.修改作者);
            Debug.Log("核心基于SLMAcore");
            GameObject modObject = new GameObject(UManager.模组名字);
            // Without DontDestroyOnLoad, the object and its Main component would be destroyed on
            // the next scene load.
            DontDestroyOnLoad(modObject);
            // Adding Main runs its Awake at once, so all of the mod's setup happens inside this
            // call.
            modObject.AddComponent<Main>();
        }
    }
    [BepInPlugin("SLMAtemplate.Dalnoria", "Dalnoria", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        public LandfallUnitDatabase db;

        public void Awake()
        {
            // The message box is modal, so when the flag is set, loading stops until the user
            // closes it.
            if (UManager.是否弹窗) System.Windows.Forms.MessageBox.Show("本模组为" + UManager.修改作者 + "制作\r\n模组名字为" + UManager.模组名字, "SLMA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
            Debug.Log("Loaded " + UManager.模组名字 + ".....");
            LandfallUnitDatabase landfallUnitDatabase = LandfallUnitDatabase.GetDatabase();
            SLMALoader.GetInstance();
            UManager.Init(landfallUnitDatabase);
            Debug.Log("Loaded " + UManager.模组名字 + "............");
            // FindObjectsOfTypeAll also returns inactive objects and loaded assets such as
            // prefabs, not only objects in the open scene.
            GameObject[] allObjects = Resources.FindObjectsOfTypeAll<GameObject>();
            for (int i = 0; i < allObjects.Length; i++)
            {
                // These are separate ifs, not else-ifs, so an object with several matching
                // components reaches several setters. Every object also reaches SetAllGameObject.
                if (allObjects[i].GetComponent<Explosion>()) UManager.SetExplosion(allObjects[i]);
                if (allObjects[i].GetComponent<WeaponItem>()) UManager.SetWeapon(allObjects[i], allObjects[i].GetComponent<MeleeWeapon>(), allObjects[i].GetComponent<RangeWeapon>(), landfallUnitDatabase);// 武器
                if (allObjects[i].GetComponent<ProjectileHit>()) UManager.SetProjectile(allObjects[i], allObjects[i].GetComponent<ProjectileHit>(), landfallUnitDatabase);
                if (allObjects[i].GetComponent<PlaySoundEffect>()) UManager.SetEffects(allObjects[i]);
                if (allObjects[i].GetComponent<Unit>()) UManager.SetUnits(allObjects[i].GetComponent<Unit>(), landfallUnitDatabase);
                // Components the object lacks are passed as null. Only the SpawnObject lookup also
                // searches child objects.
                if (allObjects[i].GetComponent<SpecialAbility>()) UManager.SetCombatMove(allObjects[i], allObjects[i].GetComponent<DodgeMove>(), allObjects[i].GetComponent<BlockMove>(), allObjects[i].GetComponentInChildren<SpawnObject>(), allObjects[i].GetComponent<Cost>(), allObjects[i].GetComponent<Wings>(), allObjects[i].GetComponent<ReaperWings>(), landfallUnitDatabase);
                if (allObjects[i].GetComponent<PropItem>()) UManager.SetClothes(allObjects[i], allObjects[i].GetComponent<CharacterItem>(), allObjects[i].GetComponent<Renderer>(), allObjects[i].GetComponent<MeshRenderer>(), allObjects[i].GetComponent<SkinnedMeshRenderer>(), landfallUnitDatabase);
                UManager.SetAllGameObject(allObjects[i], landfallUnitDatabase);
            }
            // Blueprints are processed only after every GameObject has been handled.
            foreach (UnitBlueprint unitBlueprint in Resources.FindObjectsOfTypeAll<UnitBlueprint>())
            {
                UManager.SetBlueprint(unitBlueprint, landfallUnitDatabase);
            }
            Debug.Log("Loaded " + UManager.模组名字 + " Successfully");
            Debug.Log(UManager.修改作者 + "祝您玩的愉快");
            Debug.Log(UManager.修改作者 + " wished you a pleasant trip");
        }
    }
}
