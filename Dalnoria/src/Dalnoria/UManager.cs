/*
 * Static mod settings and unit blueprint fields shared across the mod: text labels, a popup flag,
 * a data folder path, a red color.
 */
using UnityEngine;
using Landfall.TABS;

namespace Dalnoria;

public static partial class UManager
{
    public static string 修改作者 = "zalritra";
    public static string 模组名字 = "税刺党";
    public static string 注释 = "税刺党模组+TORNEDOR3";
    /// <summary>
    /// Built once, when the class initializes, under Unity's per-user persistent data folder.
    /// </summary>
    public static string Path = Application.persistentDataPath + "/Mods/税刺党模组+TORNEDOR3";
    public static bool 是否弹窗 = true;
    public static readonly Color redZombieColor = new Color(1f, 0.1f, 0.1f, 1.1f);
    /// <summary>
    /// These blueprint fields start as null until code assigns them.
    /// </summary>
    public static UnitBlueprint 税刺党战车本体;
    public static UnitBlueprint 税刺党炮台本体;
    public static UnitBlueprint 税刺党老大本体;
    public static UnitBlueprint 骷髅兵;
    public static UnitBlueprint 税次元骑兵本体;
    public static UnitBlueprint 税刺党士兵;
}
