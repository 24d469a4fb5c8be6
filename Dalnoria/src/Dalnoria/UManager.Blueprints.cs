/*
 * Fills in a unit blueprint according to the unit's entity name. SetBlueprint compares
 * unit.Entity.Name against a fixed set of names. For the block whose name matches, it overwrites
 * cost, health, size, mass, speed and damage values, the weapons, the body model (UnitBase), the
 * worn props and the child move objects. Assets come from two places: pooled objects fetched with
 * a string key through UPool.MyPool.GetObject, and entries in SLMALoader.SDic, indexed first by
 * category ("clothes" or "moves") and then by asset name, each cast to GameObject. Mounted units
 * list a separate rider blueprint in Riders, and that rider gets its own stats only when it passes
 * through this same method.
 */
using SLMA;
using System.Collections.Generic;
using UnityEngine;
using Landfall.TABS;
using Landfall.TABS.AI.Components.Modifiers;
namespace Dalnoria
{
    public static partial class UManager
    {
        /// <summary>
        /// Each check below is a separate if rather than an else-if, so all twenty-five name
        /// comparisons run on every call. The names are all distinct, so at most one block changes
        /// the blueprint, and an unlisted name leaves it untouched. The == comparison on strings is
        /// exact and case-sensitive. Fields set with = give the same result on repeated calls. The
        /// *= lines compound: calling this twice on 税士军侍从 turns a damageMultiplier of 1 into 0.36
        /// and then 0.1296.
        /// </summary>
        public static void SetBlueprint(UnitBlueprint unit, LandfallUnitDatabase db)
        {
            注释 = "操你妈傻逼东西敢盗码死妈烂爹";
            // 单位属性设置
            {
                {
                    // The brace pairs around these groups declare no variables and only group the
                    // 税士军 units, then the 霓虹 and 税刺党 units, then 青税 and 焰之巨人, then the remaining
                    // ones. Removing or moving them changes nothing about which block runs.
                    if (unit.Entity.Name == "税士军侍从")
                    {
                        // The cost goes through SLMATool.UnitCost rather than a direct field
                        // write. The rider blocks ending in 本体, and the 骷髅兵 block, make no such
                        // call and keep whatever cost the blueprint already had.
                        SLMATool.UnitCost(unit, 200); // 价格设置
                        unit.health = 250; // 血量
                        unit.massMultiplier = 6f; // 质量
                        unit.sizeMultiplier = 1.1f; // 大小
                        // This scales the damage instead of replacing it, so earlier adjustments
                        // are kept: a multiplier of 1 becomes 0.36, and 1.5 becomes 0.54.
                        unit.damageMultiplier *= 0.36f; // 伤害
                        unit.holdinigWithTwoHands = true;//双手持握
                        // Pooled weapons and props are fetched with a string key, so the text must
                        // match the name the pool knows exactly, including characters such as の
                        // and ·.
                        unit.RightWeapon = UPool.MyPool.GetObject("剑1"); // 右手武器
                        // Assigning a new array replaces any props the blueprint held before. The
                        // first entry here comes from the pool and the other four come from the
                        // "clothes" category of SLMALoader.SDic.
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("鞋1"),  // 道具
                            (GameObject)SLMALoader.SDic["clothes"]["Renaissance_Helmet002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shirt001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Crusader_ChestArmor002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants003"],
                        };
                        // These child objects are the unit's moves. A new array discards whatever
                        // moves the blueprint had, so every move the unit should keep must be
                        // listed here.
                        unit.objectsToSpawnAsChildren = new GameObject[] //技能 
                        {
                            (GameObject)SLMALoader.SDic["moves"]["BlockSlow"]
                        };
                    }
                    // This block has no damageMultiplier or objectsToSpawnAsChildren line, so
                    // those two fields keep the values the blueprint arrived with.
                    if (unit.Entity.Name == "税士军弓箭手")
                    {
                        // The cost is twice that of 税士军侍从, while health is lower (200 against 250)
                        // and mass is lower (5 against 6).
                        SLMATool.UnitCost(unit, 400);
                        unit.health = 200;
                        unit.massMultiplier = 5f;
                        unit.sizeMultiplier = 1.1f;
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("弓1");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("裤1"),  // 道具
                            (GameObject)SLMALoader.SDic["clothes"]["Renaissance_Helmet001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Crusader_ChestArmor001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Viking_Boots002"],
                        };
                    }
                    // The only block with a pooled move in its move list ahead of SDic moves,
                    // aside from the later units that also mix the two sources.
                    if (unit.Entity.Name == "税士军狂战士")
                    {
                        SLMATool.UnitCost(unit, 990);
                        unit.health = 500;
                        unit.sizeMultiplier = 1.2f;
                        // Speed is multiplied, so the result depends on the incoming value: 1
                        // becomes 1.16, and 1.5 becomes 1.74.
                        unit.movementSpeedMuiltiplier *= 1.16f;
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("斧头1");
                        unit.massMultiplier = 8f;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("盔甲1"),  // 道具
                            UPool.MyPool.GetObject("裤2"),
                            UPool.MyPool.GetObject("衣服1"),
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Helmet002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_ShoulderPad001"],
                        };
                        // BlockSlow here is the same SDic entry used by 税士军侍从. The pooled 霓虹の怒吼 is
                        // listed first, ahead of the two SDic moves.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("霓虹の怒吼"),
                            (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_Enrage"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["BlockSlow"]
                        };
                    }
                    // This is the rider blueprint that 税士军骑兵 places in its Riders array. These
                    // stats take effect only when this blueprint itself is passed to SetBlueprint.
                    // There is no cost call and no size change, so those keep their prior values.
                    if (unit.Entity.Name == "税次元骑兵本体")
                    {
                        unit.health = 550;
                        unit.massMultiplier = 5f;
                        // Two-handed holding is switched off because this unit carries a separate
                        // left-hand shield next to the right-hand lance.
                        unit.holdinigWithTwoHands = false;
                        unit.RightWeapon = UPool.MyPool.GetObject("长枪1");
                        unit.LeftWeapon = UPool.MyPool.GetObject("盾1");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("盔甲2"),  // 道具
                            UPool.MyPool.GetObject("衣服2"),
                            UPool.MyPool.GetObject("裤3"),
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_ShoulderPad003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_Helmet"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Wings_Leg_SuperP"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"]
                        };
                    }
                    // The mount half of a mounted unit. It sets the horse body, tack props and
                    // movement moves, and delegates the fighter to the rider blueprint listed in
                    // Riders.
                    if (unit.Entity.Name == "税士军骑兵")
                    {
                        SLMATool.UnitCost(unit, 1200);
                        unit.health = 800;
                        // A mass multiplier of 88 is far above the 5 to 10 given to foot units
                        // here, which makes the mount very hard to push around.
                        unit.massMultiplier = 88f;
                        // This assigns speed instead of scaling it. The int literal 2 converts to
                        // 2f, and any earlier multiplier is discarded.
                        unit.movementSpeedMuiltiplier = 2;
                        // UnitBase is swapped for a pooled mount model, so this unit uses that
                        // body instead of the blueprint's default one.
                        unit.UnitBase = UPool.MyPool.GetObject("税士军马模型");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("头盔1"),  // 道具
                            UPool.MyPool.GetObject("脖颈1"),
                            (GameObject)SLMALoader.SDic["clothes"]["Horse_saddleblanket001"],
                        };
                        // The same two SDic moves as the rider 税次元骑兵本体, given to the mount as
                        // well.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Wings_Leg_SuperP"], //技能
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"]
                        };
                        // Riders holds a single blueprint read from the 税次元骑兵本体 member at the
                        // moment this line runs. If that member is null then, the array holds a
                        // null entry.
                        unit.Riders = new UnitBlueprint[] // 骑乘
                  {
                                税次元骑兵本体,
                  };
                    }
                    if (unit.Entity.Name == "税士军の军队长")
                    {
                        // The cost of 2200 is almost level with 税士军刺客 at 2220, but this unit has
                        // more health (1000 against 800).
                        SLMATool.UnitCost(unit, 2200);
                        unit.health = 1000;
                        unit.sizeMultiplier = 1.28f;
                        unit.movementSpeedMuiltiplier *= 1.15f;
                        unit.holdinigWithTwoHands = true;
                        // 蓝眼模型 is the body model for six blocks in this method, so a change to
                        // that pooled object affects all of them.
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("剑2");
                        unit.massMultiplier = 8f;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("头盔2"),  // 道具
                            UPool.MyPool.GetObject("盔甲3"),
                            UPool.MyPool.GetObject("护肩1"),
                            UPool.MyPool.GetObject("衣服3"),
                            UPool.MyPool.GetObject("裤4"),
                            UPool.MyPool.GetObject("护肩2"),
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                        };
                        // Five moves: one pooled area effect first, then four SDic moves.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("范围冰冻"),
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Sensei_Dodge"],
                            (GameObject)SLMALoader.SDic["moves"]["SpinToWin_Red Jade"]
                        };
                    }
                    if (unit.Entity.Name == "税士军刺客")
                    {
                        SLMATool.UnitCost(unit, 2220);
                        unit.health = 800;
                        unit.sizeMultiplier = 1.18f;
                        // 1.30 scaling: from 1 the speed becomes 1.3, which is faster than any
                        // other *= speed in the 税士军 group.
                        unit.movementSpeedMuiltiplier *= 1.30f;
                        // Two-handed holding is off because the right and left hands each get
                        // their own pooled blade.
                        unit.holdinigWithTwoHands = false;
                        unit.RightWeapon = UPool.MyPool.GetObject("刃1");
                        unit.LeftWeapon = UPool.MyPool.GetObject("刃2");
                        unit.massMultiplier = 6f;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("裤5"),  // 道具
                            UPool.MyPool.GetObject("护肩3"),
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Archer_Hood001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Cape001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shirt003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Asia_Mask001"],
                            (GameObject)SLMALoader.SDic["clothes"]["SpawnEyes_DarkPeasant"],
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["SwordArtParry"],
                            (GameObject)SLMALoader.SDic["moves"]["BlockShogun"],
                            (GameObject)SLMALoader.SDic["moves"]["JumpKick_Taekwondo_L"]
                        };
                    }
                    if (unit.Entity.Name == "税士军大魔法师")
                    {
                        // The most expensive 税士军 unit, at 4000.
                        SLMATool.UnitCost(unit, 4000);
                        unit.health = 1500;
                        unit.sizeMultiplier = 1.3f;
                        unit.holdinigWithTwoHands = false;
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("雷1");
                        // The right and left hands get different pooled weapons (雷1 and 火1), not
                        // one shared reference.
                        unit.LeftWeapon = UPool.MyPool.GetObject("火1");
                        unit.massMultiplier = 8f;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("衣服4"),  // 道具
                            UPool.MyPool.GetObject("裤6"),
                            UPool.MyPool.GetObject("头盔3"),
                            UPool.MyPool.GetObject("衣服5"),
                            (GameObject)SLMALoader.SDic["clothes"]["ScarecrowHat"],
                            (GameObject)SLMALoader.SDic["clothes"]["ScarecrowShoes"],
                        };
                        // Move_Block_Thor appears eight times after the pooled 雷雨. Each entry is a
                        // separate array element, so the array has nine elements, and removing the
                        // repeats would leave two.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("雷雨"),
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"]
                        };
                    }
                }
                {
                    // First block of the second group. The 霓虹 units and most 税刺党 units follow.
                    if (unit.Entity.Name == "霓虹武士")
                    {
                        SLMATool.UnitCost(unit, 500);
                        unit.health = 400;
                        unit.sizeMultiplier = 1.10f;
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("剑3");
                        unit.massMultiplier = 5f;
                        // Six pooled props plus one SDic shoe entry.
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("头盔4"),  // 道具
                            UPool.MyPool.GetObject("盔甲4"),
                            UPool.MyPool.GetObject("衣服6"),
                            UPool.MyPool.GetObject("裤7"),
                            UPool.MyPool.GetObject("鞋2"),
                            UPool.MyPool.GetObject("护肩4"),
                            (GameObject)SLMALoader.SDic["clothes"]["Asia_Shoes003"],
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["BlockSlow"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Shogun_Dodge"],
                           (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"]
                        };
                    }
                    if (unit.Entity.Name == "霓虹将军")
                    {
                        // At 7000, this is the highest cost in the second group apart from 税刺党老大
                        // at 11000.
                        SLMATool.UnitCost(unit, 7000);
                        unit.health = 2000;
                        unit.sizeMultiplier = 1.25f;
                        // 1.2 scaling: from 1 the speed becomes 1.2.
                        unit.movementSpeedMuiltiplier *= 1.2f;
                        unit.UnitBase = UPool.MyPool.GetObject("霓虹将军模型");
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("霓虹剑");
                        unit.massMultiplier = 10f;
                        // Thirteen pooled 霓虹 props plus one SDic entry. The order only affects
                        // array position, not which items are present.
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("霓虹头盔"),  // 道具
                            UPool.MyPool.GetObject("霓虹口罩"),
                            UPool.MyPool.GetObject("霓虹盔甲"),
                            UPool.MyPool.GetObject("霓虹衣服"),
                            UPool.MyPool.GetObject("霓虹旗帜"),
                            UPool.MyPool.GetObject("霓虹护肩"),
                            UPool.MyPool.GetObject("霓虹剑鞘"),
                            UPool.MyPool.GetObject("霓虹护腕"),
                            UPool.MyPool.GetObject("霓虹裤子"),
                            UPool.MyPool.GetObject("霓虹护腿1"),
                            UPool.MyPool.GetObject("霓虹护腿2"),
                            UPool.MyPool.GetObject("霓虹鞋子"),
                            UPool.MyPool.GetObject("霓虹手套"),
                            (GameObject)SLMALoader.SDic["clothes"]["SpawnEyes_DarkPeasant"],
                        };
                        // Four pooled moves come first, then two SDic moves.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("霓虹居合斩"),//技能
                            UPool.MyPool.GetObject("霓虹の愤怒"),
                            UPool.MyPool.GetObject("霓虹の死亡"),
                            UPool.MyPool.GetObject("霓虹格挡"),
                            (GameObject)SLMALoader.SDic["moves"]["SwordArtParry"],
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"]
                        };
                    }
                    if (unit.Entity.Name == "时间忍者")
                    {
                        SLMATool.UnitCost(unit, 4800);
                        unit.health = 800;
                        unit.sizeMultiplier = 1.15f;
                        // 1.50 scaling: from 1 the speed becomes 1.5, the largest *= speed factor
                        // in this method.
                        unit.movementSpeedMuiltiplier *= 1.50f;
                        unit.holdinigWithTwoHands = false;
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("手里剑");
                        // LeftWeapon takes the same reference as RightWeapon instead of a second
                        // GetObject call, so both hands point at one object in the blueprint.
                        unit.LeftWeapon = unit.RightWeapon;
                        unit.massMultiplier = 8f;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("忍者头盔"),  // 道具
                            UPool.MyPool.GetObject("忍者面罩"),
                            UPool.MyPool.GetObject("忍者盔甲"),
                            UPool.MyPool.GetObject("忍者衣服"),
                            UPool.MyPool.GetObject("忍者护肩"),
                            UPool.MyPool.GetObject("忍者裤子"),
                            UPool.MyPool.GetObject("忍者鞋子"),
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            UPool.MyPool.GetObject("忍者の死亡"),
                            UPool.MyPool.GetObject("霓虹风暴"),
                        };
                    }
                    // This is the rider blueprint that 税刺党老大 places in its Riders array. It has no
                    // cost call, so its cost stays as it was.
                    if (unit.Entity.Name == "税刺党老大本体")
                    {
                        unit.health = 2500;
                        unit.sizeMultiplier = 1.2f;
                        unit.holdinigWithTwoHands = false;
                        // Halves the incoming damage multiplier: 1 becomes 0.5.
                        unit.damageMultiplier *= 0.5f;
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("霓虹左轮");
                        unit.LeftWeapon = UPool.MyPool.GetObject("霓虹匕首");
                        unit.m_props = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["clothes"]["Western_hat_001"],  // 道具
                            (GameObject)SLMALoader.SDic["clothes"]["Western_torso_002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Western_pants002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Western_ballnchain_shoes001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Beard003"],
                            (GameObject)SLMALoader.SDic["clothes"]["western_ammobelt002"],
                            (GameObject)SLMALoader.SDic["clothes"]["western_gunbelt002Empty"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_Cape002"],
                        };
                        // The same SDic move is listed twice, giving a two-element array.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"]
                        };
                    }
                    if (unit.Entity.Name == "税刺党老大")
                    {
                        // At 11000, this is the highest ordinary cost in the method. Only 青税 is
                        // set higher.
                        SLMATool.UnitCost(unit, 11000);
                        unit.health = 5000;
                        // A mass multiplier of 100 is the largest in the method, above the 88 of
                        // 税士军骑兵.
                        unit.massMultiplier = 100f;
                        unit.holdinigWithTwoHands = false;
                        unit.RightWeapon = UPool.MyPool.GetObject("霓虹加特林");
                        // Unlike 时间忍者, each hand here gets its own GetObject call with the same
                        // key, not a shared reference.
                        unit.LeftWeapon = UPool.MyPool.GetObject("霓虹加特林");
                        unit.UnitBase = UPool.MyPool.GetObject("税刺党大象模型");
                        // Here the move list is assigned before the props. The two are independent
                        // fields, so the order of these two statements does not change the result.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Wings_Leg_SuperP"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_tankrider"]
                        };
                        // A single SDic prop replaces the whole props array.
                        unit.m_props = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["clothes"]["Mammoth_Hair002"],
                        };
                        // The rider is read from the 税刺党老大本体 member when this line runs. Its stats
                        // come from that blueprint's own block.
                        unit.Riders = new UnitBlueprint[] // 骑乘
                        {
                                税刺党老大本体,
                        };
                    }
                    if (unit.Entity.Name == "税刺党摔跤手")
                    {
                        SLMATool.UnitCost(unit, 780);
                        unit.health = 380;
                        unit.sizeMultiplier = 1.3f;
                        unit.massMultiplier = 8f;
                        // 1.20 scaling: from 1 the speed becomes 1.2.
                        unit.movementSpeedMuiltiplier *= 1.20f;
                        unit.holdinigWithTwoHands = false;
                        // Both hands use the same pool key through two separate GetObject calls.
                        unit.RightWeapon = UPool.MyPool.GetObject("摔跤の手");
                        unit.LeftWeapon = UPool.MyPool.GetObject("摔跤の手");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("摔跤手裤子"),
                            UPool.MyPool.GetObject("摔跤手手套"),
                            (GameObject)SLMALoader.SDic["clothes"]["Viking_Hair002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Helmet004"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_ShoulderPad003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Western_shoes001"],
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["BlockSlow"],
                        };
                    }
                    if (unit.Entity.Name == "税刺党枪手")
                    {
                        SLMATool.UnitCost(unit, 800);
                        unit.health = 400;
                        unit.sizeMultiplier = 1.15f;
                        unit.massMultiplier = 8f;
                        unit.movementSpeedMuiltiplier *= 1.20f;
                        // Two-handed holding is on, with only a right-hand weapon set, so
                        // LeftWeapon keeps its prior value.
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("火枪(刺刀)");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("枪手の裤子"),
                            UPool.MyPool.GetObject("枪手の衣服"),
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Helmet004"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                        };
                        // A one-element move list, which replaces any moves the blueprint had.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Kick_Harpooner_L"],//技能
                        };
                    }
                    // This block has the same stats, weapons and props as 税刺党士兵. They differ only
                    // in cost (1680 against 2600) and in the pooled 恐惧 move heading this unit's
                    // list, so a change meant for both must be made in both blocks.
                    if (unit.Entity.Name == "税刺党重甲士")
                    {
                        SLMATool.UnitCost(unit, 1680);
                        unit.health = 1000;
                        unit.sizeMultiplier = 1.22f;
                        unit.massMultiplier = 10f;
                        unit.movementSpeedMuiltiplier *= 1.10f;
                        // Multiplying by 0.60 turns a damage multiplier of 1 into 0.6, and 1.5
                        // into 0.9.
                        unit.damageMultiplier *= 0.60f;
                        unit.holdinigWithTwoHands = false;
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("重甲の剑");
                        unit.LeftWeapon = UPool.MyPool.GetObject("重甲の盾");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("重甲の盔甲"),
                            UPool.MyPool.GetObject("重甲の衣服"),
                            UPool.MyPool.GetObject("重甲の锁"),
                            UPool.MyPool.GetObject("重甲の裤子"),
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Helmet004"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_KneeArmor"],
                            (GameObject)SLMALoader.SDic["clothes"]["Farmer_Belt001"],
                            (GameObject)SLMALoader.SDic["clothes"]["evil_cleric_gloves001"],
                        };
                        // Eight entries: the pooled 恐惧 first, then seven SDic moves in the same
                        // order as in 税刺党士兵.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("恐惧"),//技能
                            (GameObject)SLMALoader.SDic["moves"]["Block_Samuraigiant"],
                            (GameObject)SLMALoader.SDic["moves"]["Headbutter_Damage_Head"],
                            (GameObject)SLMALoader.SDic["moves"]["SwordArtParry"],
                            (GameObject)SLMALoader.SDic["moves"]["KnightCharge"],
                            (GameObject)SLMALoader.SDic["moves"]["SkeletonGiant_Damage_L"],
                            (GameObject)SLMALoader.SDic["moves"]["SkeletonGiant_Damage_R"],
                            (GameObject)SLMALoader.SDic["moves"]["Fencer_Dodge"],
                        };
                    }
                    // This block mirrors 税刺党重甲士 except for the higher cost and the missing 恐惧
                    // move.
                    if (unit.Entity.Name == "税刺党士兵")
                    {
                        SLMATool.UnitCost(unit, 2600);
                        unit.health = 1000;
                        unit.sizeMultiplier = 1.22f;
                        unit.massMultiplier = 10f;
                        unit.movementSpeedMuiltiplier *= 1.10f;
                        unit.damageMultiplier *= 0.60f;
                        unit.holdinigWithTwoHands = false;
                        unit.UnitBase = UPool.MyPool.GetObject("蓝眼模型");
                        unit.RightWeapon = UPool.MyPool.GetObject("重甲の剑");
                        unit.LeftWeapon = UPool.MyPool.GetObject("重甲の盾");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("重甲の盔甲"),
                            UPool.MyPool.GetObject("重甲の衣服"),
                            UPool.MyPool.GetObject("重甲の锁"),
                            UPool.MyPool.GetObject("重甲の裤子"),
                            (GameObject)SLMALoader.SDic["clothes"]["Ancient_Helmet004"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor002"],
                            (GameObject)SLMALoader.SDic["clothes"]["Medieval_CalfArmor003"],
                            (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_KneeArmor"],
                            (GameObject)SLMALoader.SDic["clothes"]["Farmer_Belt001"],
                            (GameObject)SLMALoader.SDic["clothes"]["evil_cleric_gloves001"],
                        };
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Block_Samuraigiant"],//技能
                            (GameObject)SLMALoader.SDic["moves"]["Headbutter_Damage_Head"],
                            (GameObject)SLMALoader.SDic["moves"]["SwordArtParry"],
                            (GameObject)SLMALoader.SDic["moves"]["KnightCharge"],
                            (GameObject)SLMALoader.SDic["moves"]["SkeletonGiant_Damage_L"],
                            (GameObject)SLMALoader.SDic["moves"]["SkeletonGiant_Damage_R"],
                            (GameObject)SLMALoader.SDic["moves"]["Fencer_Dodge"],
                        };
                    }
                }
                {
                    if (unit.Entity.Name == "青税")
                    {
                        // 999999999 is below int.MaxValue (2147483647), so the literal is a valid
                        // int.
                        SLMATool.UnitCost(unit, 999999999);
                        unit.health = 8888;
                        // PositiveInfinity assigned as the turn speed.
                        unit.turnSpeed = float.PositiveInfinity;
                        unit.sizeMultiplier = 1.36f;
                        unit.massMultiplier = 12.6f;
                        // By IEEE float rules, multiplying by positive infinity gives +∞ for any
                        // positive multiplier, −∞ for a negative one, and NaN if the multiplier
                        // was 0.
                        unit.damageMultiplier *= float.PositiveInfinity;
                        // Speed is assigned, not scaled. The int literal 2 becomes 2f.
                        unit.movementSpeedMuiltiplier = 2;
                        unit.UnitBase = UPool.MyPool.GetObject("青税模型");
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("青税·圣斧");
                        // Both hands share the single 青税·圣斧 reference, as in 时间忍者.
                        unit.LeftWeapon = unit.RightWeapon;
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("青税·光环"),
                            UPool.MyPool.GetObject("青税·头盔"),
                            UPool.MyPool.GetObject("青税·外套"),
                            UPool.MyPool.GetObject("青税·裤子"),
                            UPool.MyPool.GetObject("青税·衣服"),
                            UPool.MyPool.GetObject("青税·腰带"),
                            UPool.MyPool.GetObject("青税·鞋子"),
                        };
                        // Five pooled moves followed by two SDic moves. Keys such as 地刺- must
                        // match the pool's names exactly, including the trailing hyphen.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("无限格挡"),//技能
                            UPool.MyPool.GetObject("近战闪避"),
                            UPool.MyPool.GetObject("弩箭格挡"),
                            UPool.MyPool.GetObject("地刺-"),
                            UPool.MyPool.GetObject("御雷"),
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"],
                            (GameObject)SLMALoader.SDic["moves"]["SwordArtParry"]
                        };
                    }
                    if (unit.Entity.Name == "焰之巨人")
                    {
                        // Cost and health are both 10000.
                        SLMATool.UnitCost(unit, 10000);
                        unit.health = 10000;
                        unit.UnitBase = UPool.MyPool.GetObject("焰之巨人模型");
                        unit.holdinigWithTwoHands = false;
                        unit.massMultiplier = 50f;
                        // 2.5 scaling: a damage multiplier of 1 becomes 2.5, and 0.5 becomes 1.25.
                        unit.damageMultiplier *= 2.5f;
                        unit.sizeMultiplier = 1.3f;
                        // Speed is assigned here, unlike the *= used by most foot units, so any
                        // incoming value is replaced by 1.2.
                        unit.movementSpeedMuiltiplier = 1.20f;
                        unit.RightWeapon = UPool.MyPool.GetObject("焰拳");
                        unit.LeftWeapon = UPool.MyPool.GetObject("焰拳");
                        // A single SDic move. There is no m_props line, so the blueprint's
                        // existing props are kept.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["FireBreath_Dragon"]
                        };
                    }
                }
                {
                    // The rider for 税刺党战车. Only health is set, and every other field keeps the
                    // blueprint's values.
                    if (unit.Entity.Name == "税刺党战车本体")
                    {
                        unit.health = 1600;
                    }
                    if (unit.Entity.Name == "税刺党战车")
                    {
                        SLMATool.UnitCost(unit, 10000);
                        unit.health = 6660;
                        unit.UnitBase = UPool.MyPool.GetObject("战车模型");
                        unit.holdinigWithTwoHands = false;
                        // Damage is assigned outright rather than multiplied, so any prior value
                        // is lost and repeated calls always give 2.
                        unit.damageMultiplier = 2f;
                        unit.RightWeapon = UPool.MyPool.GetObject("屠剑");
                        unit.LeftWeapon = UPool.MyPool.GetObject("屠斧");
                        // Assigned, not scaled: the result is 1.3 whatever the blueprint held
                        // before.
                        unit.movementSpeedMuiltiplier = 1.30f;
                        unit.massMultiplier = 60f;
                        unit.sizeMultiplier = 1.20f;
                        // The rider is read from the 税刺党战车本体 member when this line runs.
                        unit.Riders = new UnitBlueprint[] // 骑乘
                        {
                                税刺党战车本体,
                        };
                        // The only move of this mount. There is no m_props line, so props are left
                        // as they were.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["SpinToWin_Mace"]
                        };
                    }
                    // The rider for 税刺党炮手. It has no cost call, so its cost stays as it was.
                    if (unit.Entity.Name == "税刺党炮台本体")
                    {
                        unit.health = 800;
                        // The size is scaled down: 1 becomes 0.36, and 1.2 becomes 0.432.
                        unit.sizeMultiplier *= 0.36f;
                        unit.UnitBase = UPool.MyPool.GetObject("炮台驾驶者模型");
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Chukonu_Walk"]
                        };
                    }
                    if (unit.Entity.Name == "税刺党炮手")
                    {
                        SLMATool.UnitCost(unit, 1500);
                        // UnitBase is replaced with the pooled 炮台模型, and the 炮台驾驶者模型 rider sits on
                        // it through Riders.
                        unit.UnitBase = UPool.MyPool.GetObject("炮台模型");
                        unit.health = 1660;
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("炮管");
                        // 1.8 scaling: a damage multiplier of 1 becomes 1.8.
                        unit.damageMultiplier *= 1.8f;
                        unit.movementSpeedMuiltiplier = 1.30f;
                        unit.massMultiplier = 50f;
                        // The rider is read from the 税刺党炮台本体 member when this line runs. Its model
                        // and moves come from that blueprint's own block.
                        unit.Riders = new UnitBlueprint[] // 骑乘
                        {
                                税刺党炮台本体,
                        };
                    }
                    // There is no UnitCost call in this block, so the blueprint keeps its prior
                    // cost even though it is not one of the 本体 riders.
                    if (unit.Entity.Name == "骷髅兵")
                    {
                        unit.health = 600;
                        unit.sizeMultiplier = 1.2f;
                        // 1.2 scaling: a damage multiplier of 1 becomes 1.2.
                        unit.damageMultiplier *= 1.2f;
                        unit.holdinigWithTwoHands = true;
                        unit.RightWeapon = UPool.MyPool.GetObject("骷髅匕首");
                        // 骷髅模型 is also the body of 死灵法师, so both units share that pooled model.
                        unit.UnitBase = UPool.MyPool.GetObject("骷髅模型");
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["moves"]["Move_Fear"],
                           (GameObject)SLMALoader.SDic["moves"]["BlockSlow"]
                        };
                        unit.m_props = new GameObject[]
                        {
                            (GameObject)SLMALoader.SDic["clothes"]["Tribal_Helmet002"],
                            (GameObject)SLMALoader.SDic["clothes"]["TribalWaist001"],
                            (GameObject)SLMALoader.SDic["clothes"]["Tribal_Tunica001"],
                        };
                    }
                    if (unit.Entity.Name == "死灵法师")
                    {
                        SLMATool.UnitCost(unit, 6600);
                        unit.health = 2600;
                        unit.sizeMultiplier = 1.2f;
                        unit.massMultiplier = 16f;
                        // 1.26 scaling: from 1 the speed becomes 1.26.
                        unit.movementSpeedMuiltiplier *= 1.26f;
                        unit.holdinigWithTwoHands = false;
                        unit.RightWeapon = UPool.MyPool.GetObject("召唤法杖");
                        unit.UnitBase = UPool.MyPool.GetObject("骷髅模型");
                        unit.m_props = new GameObject[]
                        {
                            UPool.MyPool.GetObject("法师面具"),
                            UPool.MyPool.GetObject("法师帽兜"),
                            UPool.MyPool.GetObject("法师衣袍"),
                            UPool.MyPool.GetObject("法师锁链"),
                            (GameObject)SLMALoader.SDic["clothes"]["legacy_darkpeasant_pants001"],
                        };
                        // One pooled move followed by two SDic moves. Move_Fear is the same entry
                        // used by 骷髅兵.
                        unit.objectsToSpawnAsChildren = new GameObject[]
                        {
                            UPool.MyPool.GetObject("吼叫"),//技能
                            (GameObject)SLMALoader.SDic["moves"]["Move_Block_Thor"],
                            (GameObject)SLMALoader.SDic["moves"]["Move_Fear"]
                        };
                        // MovementComponents is replaced by a new list holding only
                        // KeepRangedDistance, so any movement components the blueprint already had
                        // are discarded. This is the only block that touches movement components.
                        unit.MovementComponents=new List<IMovementComponent>
                        {
                            new KeepRangedDistance()
                        };
                    }
                }
            }
        }
    }
}
