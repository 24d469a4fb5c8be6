/*
 * On Awake, which runs when Loader attaches this component, it logs and calls
 * SLMALoader.GetInstance. Database is never assigned here.
 */
using Landfall.TABS;
using BepInEx;
using UnityEngine;

namespace SLMAcore{
    [BepInPlugin("org.bepinex.plugins.SLMAcore", "SLMAcore", "1.0.0")]
    public class Main : BaseUnityPlugin
    {
        public LandfallUnitDatabase Database;
        public void Awake()
        {
            Debug.Log("Loaded SLMA core.....");
            SLMALoader.GetInstance();
        }

    }
}
