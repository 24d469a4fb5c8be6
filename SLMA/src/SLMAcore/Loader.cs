/*
 * On Awake, writes a log line and creates a GameObject that survives scene loads. Main is then
 * attached to that object.
 */
using BepInEx;
using UnityEngine;

namespace SLMAcore{

[BepInPlugin("org.bepinex.plugins.SLMAcore", "SLMAcore", "1.0.0")]
internal class Loader : BaseUnityPlugin
{
    private void Awake()
    {
        Debug.Log("SLMA core");
        GameObject slmacoreObj = new GameObject("SLMAcore");
        DontDestroyOnLoad(slmacoreObj);
        slmacoreObj.AddComponent<Main>();
    }
}
}
