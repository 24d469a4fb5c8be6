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
            GameObject gameObject = new GameObject(UManager.模组名字);
            // DontDestroyOnLoad keeps this object, and the Main component added next, alive across
            // scene loads.
            DontDestroyOnLoad(gameObject);
            gameObject.AddComponent<Main>();
        }
    }
    [BepInPlugin("SLMAtemplate.Dalnoria", "Dalnoria", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        public LandfallUnitDatabase db;

        public void Awake()
        {
            // The message box is modal, so startup waits here until it is dismissed.
            if (UManager.是否弹窗) System.Windows.Forms.MessageBox.Show("本模组为" + UManager.修改作者 + "制作\r\n模组名字为" + UManager.模组名字, "SLMA", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.DefaultDesktopOnly);
            Debug.Log("Loaded " + UManager.模组名字 + ".....");
            LandfallUnitDatabase landfallUnitDatabase = LandfallUnitDatabase.GetDatabase();
            SLMALoader.GetInstance();
            // Init runs before the scan because every Set call below is given the same database.
            UManager.Init(landfallUnitDatabase);
            Debug.Log("Loaded " + UManager.模组名字 + "............");
            // FindObjectsOfTypeAll also returns inactive objects and loaded prefabs, not just
            // scene objects, so unspawned templates get customised too.
            GameObject[] array = Resources.FindObjectsOfTypeAll<GameObject>();
            for (int i = 0; i < array.Length; i++)
            {
                // The checks are independent rather than else-if, so one object carrying several
                // components goes through every matching handler.
                if (array[i].GetComponent<Explosion>()) UManager.SetExplosion(array[i]);
                if (array[i].GetComponent<WeaponItem>()) UManager.SetWeapon(array[i], array[i].GetComponent<MeleeWeapon>(), array[i].GetComponent<RangeWeapon>(), landfallUnitDatabase);// 武器
                if (array[i].GetComponent<ProjectileHit>()) UManager.SetProjectile(array[i], array[i].GetComponent<ProjectileHit>(), landfallUnitDatabase);
                if (array[i].GetComponent<PlaySoundEffect>()) UManager.SetEffects(array[i]);
                if (array[i].GetComponent<Unit>()) UManager.SetUnits(array[i].GetComponent<Unit>(), landfallUnitDatabase);
                // Only SpawnObject is searched in children; the other components passed in must
                // sit on the root object and may be null.
                if (array[i].GetComponent<SpecialAbility>()) UManager.SetCombatMove(array[i], array[i].GetComponent<DodgeMove>(), array[i].GetComponent<BlockMove>(), array[i].GetComponentInChildren<SpawnObject>(), array[i].GetComponent<Cost>(), array[i].GetComponent<Wings>(), array[i].GetComponent<ReaperWings>(), landfallUnitDatabase);
                if (array[i].GetComponent<PropItem>()) UManager.SetClothes(array[i], array[i].GetComponent<CharacterItem>(), array[i].GetComponent<Renderer>(), array[i].GetComponent<MeshRenderer>(), array[i].GetComponent<SkinnedMeshRenderer>(), landfallUnitDatabase);
                // Called for every object, whether or not any handler above matched.
                UManager.SetAllGameObject(array[i], landfallUnitDatabase);
            }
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
