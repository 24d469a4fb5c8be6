/*
 * Recolours visual effects and unit models once they match particular objects held in the shared
 * MyPool. SetEffects matches an effect by object identity and tints every material on its child
 * renderers. SetUnits matches a unit by its GameObject name and either replaces its materials or
 * points each renderer's TeamColor at fixed materials from SDic["materials"]. SetExplosion is kept
 * for a matching call but does nothing.
 */
using Landfall.TABS;
using static SLMA.UPool;
using UnityEngine;
using static SLMALoader;

namespace Dalnoria
{
    public static partial class UManager
    {
        /// <summary>
        /// The == test is Unity object identity, so only the exact pooled instance is tinted and a
        /// separate copy of it is left alone. Reading renderer.materials gives that renderer its
        /// own material copies, so the tint stays on this effect. Channels above 1, as in (0, 3,
        /// 3), push cyan past normal full brightness.
        /// </summary>
        public static void SetEffects(GameObject effect)
        {
            注释 = "操你妈傻逼东西敢盗码死妈烂爹";
            if (effect == MyPool.GetObject("霓虹燃烧2"))
            {
                foreach (var renderer in effect.GetComponentsInChildren<Renderer>())
                {
                    foreach (var material in renderer.materials)
                        material.color = new Color(0f, 3f, 3f);
                }
            }
            // These checks are not chained with else, but one object can only match both if the
            // pool returns the same object for both keys.
            if (effect == MyPool.GetObject("冰火灼烧"))
            {
                foreach (var renderer in effect.GetComponentsInChildren<Renderer>())
                {
                    foreach (var material in renderer.materials)
                        material.color = new Color(0f, 1.5f, 2f);
                }
            }
        }
        public static void SetExplosion(GameObject explosion)
        {

        }
        /// <summary>
        /// Units are matched by exact name equality with the pooled model, not by reference, so any
        /// object carrying that exact name is treated the same way.
        /// </summary>
        public static void SetUnits(Unit unit,LandfallUnitDatabase db)
        {
            注释 = "操你妈傻逼东西敢盗码死妈烂爹";
            if (unit.gameObject.name == MyPool.GetObject("霓虹将军模型").name)
            {
                // Only the unit root is checked for TeamColor. If the root has one, existing
                // components on child renderers are retargeted and renderers without one are
                // skipped. If not, a TeamColor is added to every renderer.
                if (unit.GetComponent<TeamColor>())
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        if (!renderer.GetComponent<TeamColor>()) continue;
                        // Giving both teams the same black material makes the unit look alike on
                        // either side.
                        renderer.GetComponent<TeamColor>().blueMaterial = (Material)SDic["materials"]["black"];
                        renderer.GetComponent<TeamColor>().redMaterial = (Material)SDic["materials"]["black"];
                    }
                    // Returning here skips all later name checks. The branch that adds components
                    // falls through instead.
                    return;
                }
                else
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        TeamColor teamColor = renderer.gameObject.AddComponent<TeamColor>();
                        teamColor.redMaterial = (Material)SDic["materials"]["black"];
                        teamColor.blueMaterial = (Material)SDic["materials"]["black"];
                    }
                }
            }
            if (unit.gameObject.name == MyPool.GetObject("青税模型").name)
            {
                if (unit.GetComponent<TeamColor>())
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        if (!renderer.GetComponent<TeamColor>()) continue;
                        // Blue and red get different greys, so the two teams can still be told
                        // apart.
                        renderer.GetComponent<TeamColor>().blueMaterial = (Material)SDic["materials"]["grey2"];
                        renderer.GetComponent<TeamColor>().redMaterial = (Material)SDic["materials"]["Darkergrey"];
                    }
                    return;
                }
                else
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        TeamColor teamColor = renderer.gameObject.AddComponent<TeamColor>();
                        teamColor.redMaterial = (Material)SDic["materials"]["Darkergrey"];
                        teamColor.blueMaterial =(Material)SDic["materials"]["grey2"];
                    }
                }
            }
            if (unit.gameObject.name == MyPool.GetObject("焰之巨人模型").name)
            {
                // Copying TABS_Red means the new dark red, (0.5, 0, 0), does not change the shared
                // dictionary material. This one copy then fills every slot of every renderer.
                Material material = new Material((Material)SDic["materials"]["TABS_Red"]);
                material.color = new Color(0.5f, 0f, 0f);
                foreach (var renderer in unit.GetComponentsInChildren<Renderer>())
                {
                    var ms = renderer.materials;
                    for(int j = 0; j < ms.Length; j++) ms[j] = material;
                    // The materials getter returns a new array, so the edited array has to be
                    // assigned back for the change to take effect.
                    renderer.materials = ms;
                }
                if (unit.GetComponent<TeamColor>())
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        if (!renderer.GetComponent<TeamColor>()) continue;
                        renderer.GetComponent<TeamColor>().blueMaterial = material;
                        renderer.GetComponent<TeamColor>().redMaterial = material;
                    }
                    return;
                }
                else
                {
                    foreach (var renderer in unit.gameObject.GetComponentsInChildren<Renderer>())
                    {
                        TeamColor teamColor = renderer.gameObject.AddComponent<TeamColor>();
                        teamColor.redMaterial = material;
                        teamColor.blueMaterial = material;
                    }
                }
            }
            if (unit.gameObject.name == MyPool.GetObject("战车模型").name)
            {
                foreach (var renderer in unit.GetComponentsInChildren<Renderer>()) foreach (var material in renderer.materials) material.color = new Color(0f, 1.5f, 2f);
                foreach (var teamColor in unit.GetComponentsInChildren<TeamColor>())
                {
                    // TeamColor's materials are copied before tinting, so any original materials
                    // shared with other objects keep their colour.
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f, 1.5f, 2f);
                    teamColor.blueMaterial.color = new Color(0f, 1.5f, 2f);
                }
            }
            // Unlike the chariot branch, this one only tints TeamColor's materials and leaves the
            // renderers' current materials unchanged.
            if (unit.gameObject.name == MyPool.GetObject("税刺党大象模型").name)
            {
                foreach (var teamColor in unit.GetComponentsInChildren<TeamColor>())
                {
                    teamColor.redMaterial = new Material(teamColor.redMaterial);
                    teamColor.blueMaterial = new Material(teamColor.blueMaterial);
                    teamColor.redMaterial.color = new Color(0f, 1f, 2f);
                    teamColor.blueMaterial.color = new Color(0f, 1f, 2f);
                }
            }
        }
    }
}
