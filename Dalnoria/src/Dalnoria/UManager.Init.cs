/*
 * Registers a mod's game content in one pass. Init builds three factions with icons and colors and
 * creates unit blueprints: some are kept in static fields of UManager and others are tied to a
 * faction. It then fills SLMA.UPool.MyPool with named entries. Each entry is read from
 * SLMALoader.SDic, which is indexed first by a category such as "bases", "moves", "clothes",
 * "weapons", "explosions", "effects" or "materials" and then by an asset key, and is stored under
 * a new pool name. Explosion and effect entries are then tuned on the object AddObject returns,
 * changing damage, radius, force, scale, colors and renderer visibility. The factions must exist
 * before the units that take them, and every key read here must already be present in SDic when
 * Init runs.
 */
using Landfall.TABS;
using UnityEngine;

namespace Dalnoria
{
	public static partial class UManager
	{
		/// <summary>
		/// Does all registration in a single straight pass with no branches. Every explicit cast
		/// below, such as (GameObject) or (Material), throws if the stored entry has a different
		/// type. The exception ends Init at that line, so no entry after it is registered.
		/// </summary>
		public static void Init(LandfallUnitDatabase db)
		{
			// Stores a fixed text in the static 注释 field; nothing else in Init reads that field.
			注释 = "操你妈傻逼东西敢盗码死妈烂爹";
			

			//添加阵营
			var plyfaction = SLMATool.CreateFaction("税士军", null, GetStreamSprite("1.png"), 98899889);
			// Mid gray, with 0.5 on each of the red, green and blue channels.
			plyfaction.m_FactionColor = new Color(0.5f, 0.5f, 0.5f);
			var xcyfaction = SLMATool.CreateFaction("税次元", null, GetStreamSprite("伊蕾娜 (圆圈).png"), 10235648);
			// Color stores plain floats and does not clamp them, so the 2 in the blue channel is
			// kept as written; how a value above 1 looks depends on where the color is used.
			xcyfaction.m_FactionColor = new Color(0.3f, 1f, 2f);
			var cjdfaction = SLMATool.CreateFaction("税刺党", null, GetStreamSprite("2.png"), 4986516);
			// Equal red and green with no blue gives a yellow hue, again above 1 on the two lit
			// channels.
			cjdfaction.m_FactionColor = new Color(1.8f, 1.8f, 0f);

			//创建单位
			SLMATool.CreateUnit("税刺党炮手"
				,null,null,null);
			骷髅兵 =  SLMATool.CreateUnit("骷髅兵"
				,null,null,null);
			税刺党士兵 =  SLMATool.CreateUnit("税刺党士兵"
				, null, null,null);
			税次元骑兵本体 =  SLMATool.CreateUnit("税次元骑兵本体"
				, null, null,null);
			税刺党老大本体 =  SLMATool.CreateUnit("税刺党老大本体"
				, null, null,null);
			税刺党炮台本体 =  SLMATool.CreateUnit("税刺党炮台本体"
				, null, null,null);
			// This is the only call in the group with a base blueprint: the game's blueprint
			// stored under blueprints/UNIT_TRIBAL_CLUB. The explicit cast throws if that entry is
			// not a UnitBlueprint.
			税刺党战车本体 = SLMATool.CreateUnit("税刺党战车本体",(UnitBlueprint)SLMALoader.SDic["blueprints"]["UNIT_TRIBAL_CLUB"],null,null);


			//向生成器中添加单位
			SLMATool.CreateUnit("青税", null, xcyfaction, GetStreamSprite("青税.png"));
			SLMATool.CreateUnit("焰之巨人", null, xcyfaction, GetStreamSprite("焰之巨人.png"));
			SLMATool.CreateUnit("税士军侍从", null, plyfaction);
			SLMATool.CreateUnit("税士军弓箭手", null, plyfaction);
			SLMATool.CreateUnit("税士军狂战士", null, plyfaction);
			SLMATool.CreateUnit("税士军骑兵", null, plyfaction);
			SLMATool.CreateUnit("税士军の军队长", null, plyfaction);
			SLMATool.CreateUnit("税士军刺客", null, plyfaction);
			SLMATool.CreateUnit("税士军大魔法师", null, plyfaction);
			SLMATool.CreateUnit("霓虹武士", null, xcyfaction, GetStreamSprite("霓虹武士.png"));
			SLMATool.CreateUnit("霓虹将军", null, xcyfaction, GetStreamSprite("霓虹将军.png"));
			SLMATool.CreateUnit("时间忍者", null, xcyfaction, GetStreamSprite("时间忍者.png"));
			SLMATool.CreateUnit("死灵法师", null, xcyfaction, GetStreamSprite("死灵法师.png"));
			SLMATool.CreateUnit("税刺党摔跤手", null, cjdfaction);
			SLMATool.CreateUnit("税刺党枪手", null, cjdfaction);
			SLMATool.CreateUnit("税刺党重甲士", null, cjdfaction);
			// This entry and 税刺党战车本体 above are separate CreateUnit calls with different names and
			// arguments; one is tied to the 税刺党 faction and the other is stored in a field.
			SLMATool.CreateUnit("税刺党战车", null, cjdfaction);
			SLMATool.CreateUnit("税刺党老大", null, cjdfaction);

			//添加模型
			#region 模型
			SLMA.UPool.MyPool.AddObject("税士军马模型", (GameObject)SLMALoader.SDic["bases"]["Horse"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("税刺党大象模型", (GameObject)SLMALoader.SDic["bases"]["Mammoth"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹将军模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("战车模型", (GameObject)SLMALoader.SDic["bases"]["DaVinciTank"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// The turret is registered as two separate entries: a rider body taken from IceGiant
			// here, and a Cannon body on the next line.
			SLMA.UPool.MyPool.AddObject("炮台驾驶者模型", (GameObject)SLMALoader.SDic["bases"]["IceGiant"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("炮台模型", (GameObject)SLMALoader.SDic["bases"]["Cannon"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("骷髅模型", (GameObject)SLMALoader.SDic["bases"]["Stiffy"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			#endregion

			//添加动作（作为对生成器的补充）
			#region 动作

			SLMA.UPool.MyPool.AddObject("雷雨", (GameObject)SLMALoader.SDic["moves"]["Move_Cannon_Barrage"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("恐惧", (GameObject)SLMALoader.SDic["moves"]["Move_Fear_Giant"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("忍者の死亡", (GameObject)SLMALoader.SDic["moves"]["Move_ReaperDeath"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹の死亡", (GameObject)SLMALoader.SDic["moves"]["Move_ReaperDeath"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("御雷", (GameObject)SLMALoader.SDic["moves"]["SwordCasting"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("切换武器技能", (GameObject)SLMALoader.SDic["moves"]["Halfling_Jump"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹居合斩", (GameObject)SLMALoader.SDic["moves"]["Move_Shogun_Slash"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹の怒吼", (GameObject)SLMALoader.SDic["moves"]["Move_Shout"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹の愤怒", (GameObject)SLMALoader.SDic["moves"]["Move_Jarl_Enrage"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("吼叫", (GameObject)SLMALoader.SDic["moves"]["Move_BansheeScream"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// 吼叫 and 范围冰冻 register the same scream move under two names, and 霓虹格挡 and 无限格挡 do the
			// same with BlockAlways on the next two lines.
			SLMA.UPool.MyPool.AddObject("范围冰冻", (GameObject)SLMALoader.SDic["moves"]["Move_BansheeScream"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹格挡", (GameObject)SLMALoader.SDic["moves"]["BlockAlways"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("无限格挡", (GameObject)SLMALoader.SDic["moves"]["BlockAlways"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("弩箭格挡", (GameObject)SLMALoader.SDic["moves"]["Block_Samuraigiant"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("近战闪避", (GameObject)SLMALoader.SDic["moves"]["Fencer_Dodge"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("地刺-", (GameObject)SLMALoader.SDic["moves"]["Move_Vlad_Stakes"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹风暴", (GameObject)SLMALoader.SDic["moves"]["Move_Sensei_Tornado"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// CreateCombatMove is given a move name and a second string. The object it returns
			// must have a parent transform, because MasterObject keeps that parent's GameObject
			// and a null parent would throw on this line.
			MasterObject = SLMATool.CreateCombatMove("Headbutter_Damage_Head", "zombiebite").transform.parent.gameObject;
			#endregion

			//添加装饰物
			#region 装饰物
			
			//头盔
			SLMA.UPool.MyPool.AddObject("霓虹头盔", (GameObject)SLMALoader.SDic["clothes"]["Asia_Helmet003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹口罩", (GameObject)SLMALoader.SDic["clothes"]["Asia_Mask001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹盔甲", (GameObject)SLMALoader.SDic["clothes"]["Asia_Armor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹衣服", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹旗帜", (GameObject)SLMALoader.SDic["clothes"]["Asia_armorflag001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹护肩", (GameObject)SLMALoader.SDic["clothes"]["Asia_ShoulderPad001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹剑鞘", (GameObject)SLMALoader.SDic["clothes"]["dynasty_longquansheath001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹护腕", (GameObject)SLMALoader.SDic["clothes"]["Asia_WristArmor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹裤子", (GameObject)SLMALoader.SDic["clothes"]["Asia_Pants002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹护腿1", (GameObject)SLMALoader.SDic["clothes"]["Asia_LegWrap001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹护腿2", (GameObject)SLMALoader.SDic["clothes"]["Asia_LegArmor002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹鞋子", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shoes001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹手套", (GameObject)SLMALoader.SDic["clothes"]["wilnyl_Gloves001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			//忍者
			SLMA.UPool.MyPool.AddObject("忍者头盔", (GameObject)SLMALoader.SDic["clothes"]["Asia_Helmet002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// The ninja set reuses Asia_Armor001, Asia_Shirt002 and Asia_ShoulderPad001, which the
			// 霓虹 set above also reads; only the pool names differ.
			SLMA.UPool.MyPool.AddObject("忍者面罩", (GameObject)SLMALoader.SDic["clothes"]["Asia_NinjaCowl"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("忍者盔甲", (GameObject)SLMALoader.SDic["clothes"]["Asia_Armor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("忍者衣服", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
		    SLMA.UPool.MyPool.AddObject("忍者护肩", (GameObject)SLMALoader.SDic["clothes"]["Asia_ShoulderPad001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("忍者裤子", (GameObject)SLMALoader.SDic["clothes"]["Asia_Pants005"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("忍者鞋子", (GameObject)SLMALoader.SDic["clothes"]["Ancient_Sandals_High"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            //摔跤
			SLMA.UPool.MyPool.AddObject("摔跤手裤子", (GameObject)SLMALoader.SDic["clothes"]["Western_ballnchain_pants001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            // Two entries dress the wrestler: the pants from a western item and the gloves from a
            // medieval hand guard.
            SLMA.UPool.MyPool.AddObject("摔跤手手套", (GameObject)SLMALoader.SDic["clothes"]["Medieval_HandGuard001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            //枪
            SLMA.UPool.MyPool.AddObject("枪手の衣服", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Shirt003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            // Medieval_Pants003 is read here and again for 重甲の裤子, 青税·裤子 and 裤4, giving four pool
            // names for one source.
            SLMA.UPool.MyPool.AddObject("枪手の裤子", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            //重甲
            SLMA.UPool.MyPool.AddObject("重甲の盔甲", (GameObject)SLMALoader.SDic["clothes"]["Good_TimeninjaPTchestarmor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            // The heavy armor set takes parts from four different item families: a chest armor, a
            // shirt, a collar and the shared medieval pants.
            SLMA.UPool.MyPool.AddObject("重甲の衣服", (GameObject)SLMALoader.SDic["clothes"]["Farmer_Shirt006"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("重甲の锁", (GameObject)SLMALoader.SDic["clothes"]["Halloween_Swordthrower_Collar001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("重甲の裤子", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            //青税
            SLMA.UPool.MyPool.AddObject("青税·光环", (GameObject)SLMALoader.SDic["clothes"]["good_sunmage_gloria001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            // The 青税 set combines a halo, a crown used as a helmet, a jacket, the shared pants, a
            // shirt, a belt and shoes.
            SLMA.UPool.MyPool.AddObject("青税·头盔", (GameObject)SLMALoader.SDic["clothes"]["spooky_crown004"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("青税·外套", (GameObject)SLMALoader.SDic["clothes"]["Pirate_Jacket001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("青税·裤子", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("青税·衣服", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("青税·腰带", (GameObject)SLMALoader.SDic["clothes"]["Ancient_Belt003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("青税·鞋子", (GameObject)SLMALoader.SDic["clothes"]["Good_TimeNinjaShoes001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            //法师
            SLMA.UPool.MyPool.AddObject("法师帽兜", (GameObject)SLMALoader.SDic["clothes"]["halloween_Death_hood001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            // The mage set has hood, mask, robe and chains, each from a different clothes key.
            SLMA.UPool.MyPool.AddObject("法师面具", (GameObject)SLMALoader.SDic["clothes"]["evil_slicey_skull001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("法师衣袍", (GameObject)SLMALoader.SDic["clothes"]["halloween_candle_robe001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("法师锁链", (GameObject)SLMALoader.SDic["clothes"]["spooky_banshee_chains001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);			

			//税士军
			SLMA.UPool.MyPool.AddObject("鞋1", (GameObject)SLMALoader.SDic["clothes"]["Good_TimeNinjaShoes001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("鞋2", (GameObject)SLMALoader.SDic["clothes"]["Asia_LegWrap001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            // Four shoulder entries come from four different sources, two of which are wrist or
            // bracer items.
            SLMA.UPool.MyPool.AddObject("护肩1", (GameObject)SLMALoader.SDic["clothes"]["Asia_ShoulderPad001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("护肩2", (GameObject)SLMALoader.SDic["clothes"]["evil_assassin_wristarmor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("护肩3", (GameObject)SLMALoader.SDic["clothes"]["legacy_superpeasant_bracers001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("护肩4", (GameObject)SLMALoader.SDic["clothes"]["Asia_ShoulderPad002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			
			// 头盔1 reads a horse head armor and 头盔3 a pipe; both go into the pool under helmet
			// names like the others.
			SLMA.UPool.MyPool.AddObject("头盔1", (GameObject)SLMALoader.SDic["clothes"]["Crusader_Horse_Armor_Head"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("头盔2", (GameObject)SLMALoader.SDic["clothes"]["Crusader_Knight_Helmet"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("头盔3", (GameObject)SLMALoader.SDic["clothes"]["Farmer_Pipe001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("头盔4", (GameObject)SLMALoader.SDic["clothes"]["Asia_Helmet004"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			SLMA.UPool.MyPool.AddObject("脖颈1", (GameObject)SLMALoader.SDic["clothes"]["Crusader_Horse_Armor_Neck"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);	

			SLMA.UPool.MyPool.AddObject("衣服1", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// 衣服2, 衣服3 and 衣服6 all read Asia_Shirt004, so three keys lead to the same clothes
			// source.
			SLMA.UPool.MyPool.AddObject("衣服2", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt004"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("衣服3", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt004"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("衣服4", (GameObject)SLMALoader.SDic["clothes"]["Farmer_Coat001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("衣服5", (GameObject)SLMALoader.SDic["clothes"]["Ancient_Cape001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("衣服6", (GameObject)SLMALoader.SDic["clothes"]["Asia_Shirt004"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			// 盔甲1 and 盔甲3 both read Asia_Armor001.
			SLMA.UPool.MyPool.AddObject("盔甲1", (GameObject)SLMALoader.SDic["clothes"]["Asia_Armor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("盔甲2", (GameObject)SLMALoader.SDic["clothes"]["Crusader_ChestArmor002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("盔甲3", (GameObject)SLMALoader.SDic["clothes"]["Asia_Armor001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("盔甲4", (GameObject)SLMALoader.SDic["clothes"]["Asia_Armor002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			// 裤3 and 裤5 both read evil_assassin_pants001; the other pants each have their own
			// source.
			SLMA.UPool.MyPool.AddObject("裤1", (GameObject)SLMALoader.SDic["clothes"]["WrappingPants001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤2", (GameObject)SLMALoader.SDic["clothes"]["Vlad_Pantsandshoes001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤3", (GameObject)SLMALoader.SDic["clothes"]["evil_assassin_pants001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤4", (GameObject)SLMALoader.SDic["clothes"]["Medieval_Pants003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤5", (GameObject)SLMALoader.SDic["clothes"]["evil_assassin_pants001"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤6", (GameObject)SLMALoader.SDic["clothes"]["Asia_Pants003"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("裤7", (GameObject)SLMALoader.SDic["clothes"]["Asia_Pants002"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			#endregion

			//添加发射物
			#region 发射物
			SLMA.UPool.MyPool.AddObject("雷发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Zeus"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("火发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_FireBall"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("飞镖发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Shuriken"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("左轮发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Revolver"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("火枪发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_Musket"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("大炮发射物", (GameObject)SLMALoader.SDic["projectiles"]["P_CannonBallCannon"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			#endregion

			//添加武器
			#region 武器
				SLMA.UPool.MyPool.AddObject("剑1", (GameObject)SLMALoader.SDic["weapons"]["Barbarian Sword"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
				SLMA.UPool.MyPool.AddObject("剑2", (GameObject)SLMALoader.SDic["weapons"]["KingSword"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
				SLMA.UPool.MyPool.AddObject("剑3", (GameObject)SLMALoader.SDic["weapons"]["Katana"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

				SLMA.UPool.MyPool.AddObject("长枪1", (GameObject)SLMALoader.SDic["weapons"]["Jousting_Lance"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

				SLMA.UPool.MyPool.AddObject("雷1", (GameObject)SLMALoader.SDic["weapons"]["Throw_Thunderbolt"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
				SLMA.UPool.MyPool.AddObject("火1", (GameObject)SLMALoader.SDic["weapons"]["Throw_FireBall"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

				SLMA.UPool.MyPool.AddObject("盾1", (GameObject)SLMALoader.SDic["weapons"]["HopliteShield"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

				// Jarl_Axe is registered three times in this section: 斧头1 here, and later 青税·圣斧
				// and 屠斧.
				SLMA.UPool.MyPool.AddObject("斧头1", (GameObject)SLMALoader.SDic["weapons"]["Jarl_Axe"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

				SLMA.UPool.MyPool.AddObject("弓1", (GameObject)SLMALoader.SDic["weapons"]["Bow_Bomb"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
				
				SLMA.UPool.MyPool.AddObject("刃1", (GameObject)SLMALoader.SDic["weapons"]["WarGlaivecurved"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
				SLMA.UPool.MyPool.AddObject("刃2", (GameObject)SLMALoader.SDic["weapons"]["WarGlaivecurved"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);


			//武器
			SLMA.UPool.MyPool.AddObject("霓虹剑", (GameObject)SLMALoader.SDic["weapons"]["Katana"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("手里剑", (GameObject)SLMALoader.SDic["weapons"]["Throw_Shuriken"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹加特林", (GameObject)SLMALoader.SDic["weapons"]["gatlingGunBarrels"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹左轮", (GameObject)SLMALoader.SDic["weapons"]["Quickdraw_Revolver_AgainstHip"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("霓虹匕首", (GameObject)SLMALoader.SDic["weapons"]["PirateQueenSabreOther"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// MinoTaurGrab is registered here as 摔跤の手 and again below as 感染の手, but only the second
			// call passes extra arguments.
			SLMA.UPool.MyPool.AddObject("摔跤の手", (GameObject)SLMALoader.SDic["weapons"]["MinoTaurGrab"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("火枪(刺刀)", (GameObject)SLMALoader.SDic["weapons"]["Musket_Bayonet_v2"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			// Unlike every other weapon entry, this call passes the trailing arguments null, 0 and
			// true after the HideFlags.
			SLMA.UPool.MyPool.AddObject("感染の手", (GameObject)SLMALoader.SDic["weapons"]["MinoTaurGrab"],true,HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset,null,0,true);
            // PirateQueenSabreOther is read here and also for 霓虹匕首 above.
            SLMA.UPool.MyPool.AddObject("重甲の剑", (GameObject)SLMALoader.SDic["weapons"]["PirateQueenSabreOther"],true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
            SLMA.UPool.MyPool.AddObject("重甲の盾", (GameObject)SLMALoader.SDic["weapons"]["Good_Cleric_Shield"],true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

            SLMA.UPool.MyPool.AddObject("青税·圣斧", (GameObject)SLMALoader.SDic["weapons"]["Jarl_Axe"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("焰拳", (GameObject)SLMALoader.SDic["weapons"]["GiantPunch"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("屠剑", (GameObject)SLMALoader.SDic["weapons"]["KingSword"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("屠斧", (GameObject)SLMALoader.SDic["weapons"]["Jarl_Axe"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);

			SLMA.UPool.MyPool.AddObject("召唤法杖", (GameObject)SLMALoader.SDic["weapons"]["BoneStaff"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			SLMA.UPool.MyPool.AddObject("骷髅匕首", (GameObject)SLMALoader.SDic["weapons"]["Sword_skeleton"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);
			// CannonBall is read from the weapons category, separately from the Cannon body in
			// bases and P_CannonBallCannon in projectiles.
			SLMA.UPool.MyPool.AddObject("炮管", (GameObject)SLMALoader.SDic["weapons"]["CannonBall"], true, HideFlags.DontSaveInBuild | HideFlags.DontSaveInEditor | HideFlags.DontUnloadUnusedAsset);


			#endregion

			//添加爆炸效果
			#region 爆炸效果
			var temp = SLMA.UPool.MyPool.AddObject("刺",(GameObject)SLMALoader.SDic["explosions"]["E_BoneSpell"]);
			// 刺 and 刺2 start from the same E_BoneSpell source with the same 1.2 scale and radius
			// 1. They differ in damage, 1.5 against 5, and in 刺2's recolor.
			temp.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			temp.GetComponentInChildren<Explosion>().damage = 1.5f;
			temp.GetComponentInChildren<Explosion>().radius = 1f;
			temp.GetComponentInChildren<Explosion>().ignoreTeamMates = true;

			var temp4 = SLMA.UPool.MyPool.AddObject("刺2", (GameObject)SLMALoader.SDic["explosions"]["E_BoneSpell"]);
			temp4.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			temp4.GetComponentInChildren<Explosion>().damage = 5f;
			temp4.GetComponentInChildren<Explosion>().radius = 1f;
			temp4.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			// Renderer.materials gives this renderer its own material instances, so the color
			// lands on them and not on the materials that other users of the source share. Every
			// material of every renderer in the hierarchy gets the same color.
			foreach (var j in temp4.GetComponentsInChildren<Renderer>())
				foreach (var k in j.materials)
					k.color = new Color(0, 1.5f, 2f);

			// E_TimeNinjaDeath is the source for three entries: 时停 here, 时停2 and 大范围时停, each tuned
			// differently.
			var temp2 = SLMA.UPool.MyPool.AddObject("时停", (GameObject)SLMALoader.SDic["explosions"]["E_TimeNinjaDeath"]);
			temp2.GetComponentInChildren<Explosion>().damage = 1.5f;
			temp2.GetComponentInChildren<Explosion>().radius = 1.5f;
			temp2.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var j in temp2.GetComponentsInChildren<Renderer>())
				foreach (var k in j.materials)
					k.color = new Color(0, 3f, 3f);


			// These writes go to independent fields, so setting radius before damage here has the
			// same result as the order used elsewhere.
			var temp3 = SLMA.UPool.MyPool.AddObject("雷电", (GameObject)SLMALoader.SDic["explosions"]["E_Storm_Thor"]);
			temp3.GetComponentInChildren<Explosion>().radius = 3f;
			temp3.GetComponentInChildren<Explosion>().damage = 2f;
			temp3.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var j in temp3.GetComponentsInChildren<Renderer>())
				foreach (var k in j.materials)
					k.color = new Color(0, 3f, 3f);


			// Scale 0.8 shrinks the fire to four fifths of its size, and the red channel is set to
			// 3 with no green or blue.
			var temp5 = SLMA.UPool.MyPool.AddObject("火焰", (GameObject)SLMALoader.SDic["explosions"]["E_Firestorm_Gameplay_VB"]);
			temp5.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			temp5.GetComponentInChildren<Explosion>().damage = 1.5f;
			temp5.GetComponentInChildren<Explosion>().radius = 1.3f;
			temp5.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var j in temp5.GetComponentsInChildren<Renderer>())
				foreach (var k in j.materials)
					k.color = new Color(3, 0f, 0f);

			// A scale of -0.1 on every axis mirrors the object on all three axes at a tenth of its
			// size.
			var temp6 = SLMA.UPool.MyPool.AddObject("时停2", (GameObject)SLMALoader.SDic["explosions"]["E_TimeNinjaDeath"]);
			temp6.transform.localScale = new Vector3(-0.1f, -0.1f, -0.1f);
			temp6.GetComponentInChildren<Explosion>().damage = 5f;
			temp6.GetComponentInChildren<Explosion>().radius = 2f;
			temp6.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			// ParticleSystemRenderer.material is recolored first. The loop after it disables every
			// Renderer in the hierarchy, these particle renderers included, because
			// ParticleSystemRenderer derives from Renderer; the colors stay stored on the
			// materials.
			var ppt = temp6.GetComponentsInChildren<ParticleSystemRenderer>();
			for (int i = 0; i < ppt.Length; i++)
				ppt[i].material.color = new Color(0, 1.5f, 2f); 
			// Disabling renderers only stops drawing; the Explosion component and the values set
			// above on it are left as they are.
			foreach (var i in temp6.GetComponentsInChildren<Renderer>())
				i.enabled = false;

            // 霓虹の重击 multiplies the damage that the E_ExplosionIceGiant source already carries
            // instead of setting it: a source value of 200 becomes 2.
            var temp7 = SLMA.UPool.MyPool.AddObject("霓虹の重击", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionIceGiant"]);
            temp7.GetComponentInChildren<Explosion>().damage *= .01f;
            temp7.GetComponentInChildren<Explosion>().radius = 1.2f;
            temp7.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            var ppts = temp7.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < ppts.Length; i++)
				for (int j = 0; j < ppts[i].materials.Length; j++)
                    ppts[i].materials[j].color = new Color(0, 3f, 3f);


            // E_FireWhipEffect is read here from the explosions category, and again later from the
            // effects category for 火效果; these are separate SDic lookups.
            var temp9 = SLMA.UPool.MyPool.AddObject("霓虹燃烧", (GameObject)SLMALoader.SDic["explosions"]["E_FireWhipEffect"]);
            temp9.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            temp9.GetComponentInChildren<Explosion>().damage = 1.5f;
            temp9.GetComponentInChildren<Explosion>().radius = 1f;
            temp9.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            var ppts2 = temp9.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < ppts2.Length; i++)
				for (int j = 0; j < ppts2[i].materials.Length; j++)
					ppts2[i].materials[j].color = new Color(0, 3f, 3f);


            // This entry uses the same source as 霓虹の重击 but scales damage by 1.5 instead of 0.01;
            // from a source value of 200 that gives 300 against 2.
            var temp10 = SLMA.UPool.MyPool.AddObject("霓虹重击", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionIceGiant"]);
			temp10.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            temp10.GetComponentInChildren<Explosion>().damage *= 1.5f;
			temp10.GetComponentInChildren<Explosion>().radius = 1.5f;
            temp10.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
            var ppts3 = temp10.GetComponentsInChildren<Renderer>();
			for (int i = 0; i < ppts3.Length; i++)
				for (int j = 0; j < ppts3[i].materials.Length; j++)
					ppts3[i].materials[j].color = new Color(0, 3f, 3f);


            // Scale 0.1 shrinks the poof to a tenth of its size while damage is set to 15 and
            // radius to 1.2, so size and reach are set separately.
            var temp11 = SLMA.UPool.MyPool.AddObject("霓虹同化", (GameObject)SLMALoader.SDic["explosions"]["E_Necromancer_SoulSiphon_Damage_TransformPoof"]);
			temp11.transform.localScale = new Vector3(.1f, .1f, .1f);
			temp11.GetComponentInChildren<Explosion>().damage = 15f;
			temp11.GetComponentInChildren<Explosion>().radius = 1.2f;
			temp11.GetComponentInChildren<Explosion>().ignoreTeamMates = true;

			// Scale ×10 on each axis and radius Mathf.Infinity, so no finite distance lies outside
			// the radius. As with 时停2, every renderer is disabled below after the particle
			// recolor.
			var temp12 = SLMA.UPool.MyPool.AddObject("大范围时停", (GameObject)SLMALoader.SDic["explosions"]["E_TimeNinjaDeath"]);
			temp12.transform.localScale = new Vector3(10f, 10f, 10f);
			temp12.GetComponentInChildren<Explosion>().damage = 18f;
			temp12.GetComponentInChildren<Explosion>().radius = Mathf.Infinity;
			temp12.GetComponentInChildren<Explosion>().force = 18f;
			temp12.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp12.GetComponentsInChildren<ParticleSystemRenderer>())
				i.material.color = new Color(0,1.5f,2f);
			foreach (var i in temp12.GetComponentsInChildren<Renderer>())
				i.enabled = false;

            // 霓虹风 also uses an infinite radius with damage 18, but it keeps its renderers on and
            // recolors every material.
            var temp13 = SLMA.UPool.MyPool.AddObject("霓虹风", (GameObject)SLMALoader.SDic["explosions"]["E_RedJade_Tornado_Gameplay_VB"]);
			temp13.transform.localScale = new Vector3(1.8f, 1.8f, 1.8f);
			temp13.GetComponentInChildren<Explosion>().damage = 18f;
			temp13.GetComponentInChildren<Explosion>().radius = Mathf.Infinity;
			temp13.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp13.GetComponentsInChildren<Renderer>())
				foreach(var j in i.materials)
					j.color = new Color(0, 1.5f, 2f);

            // 霓虹地刺 reuses E_BoneSpell at scale 4.8, four times the 1.2 of 刺. Damage is set to 160
            // and the color to a pure red.
            var temp14 = SLMA.UPool.MyPool.AddObject("霓虹地刺", (GameObject)SLMALoader.SDic["explosions"]["E_BoneSpell"]);
			temp14.transform.localScale = new Vector3(4.8f, 4.8f, 4.8f);
			temp14.GetComponentInChildren<Explosion>().damage = 160f;
			temp14.GetComponentInChildren<Explosion>().force = 2f;
			temp14.GetComponentInChildren<Explosion>().radius = 3f;
			temp14.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp14.GetComponentsInChildren<Renderer>())
				for (int j = 0; j < i.materials.Length; j++)
					i.materials[j].color = new Color(1.5f, 0f, 0f);


			// The key 地刺= is an explosion entry, while 地刺- in the moves section is a move; the
			// keys differ only in their last character. This one has low damage, 0.36, over radius
			// 3.
			var temp15 = SLMA.UPool.MyPool.AddObject("地刺=", (GameObject)SLMALoader.SDic["explosions"]["E_BoneSpell"]);
			temp15.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			temp15.GetComponentInChildren<Explosion>().damage = 0.36f;
			temp15.GetComponentInChildren<Explosion>().force = 2f;
			temp15.GetComponentInChildren<Explosion>().radius = 3f;
			temp15.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp15.GetComponentsInChildren<Renderer>())
				for (int j = 0; j < i.materials.Length; j++)
					i.materials[j].color = new Color(0.25f, 0.25f, 0.25f);


			// 冰冻效果 is read from the explosions category under a P_ key, and all of its renderers
			// are turned off, leaving only the Explosion values set here.
			var temp16 = SLMA.UPool.MyPool.AddObject("冰冻效果", (GameObject)SLMALoader.SDic["explosions"]["P_AxeUllr"]);
			temp16.GetComponentInChildren<Explosion>().damage = 16f;
			temp16.GetComponentInChildren<Explosion>().force = 8f;
			temp16.GetComponentInChildren<Explosion>().radius = 3f;
			temp16.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp16.GetComponentsInChildren<Renderer>())
				i.enabled = false;

			// Scale is multiplied twice, by 3 here and by 0.6 below, so a (1,1,1) scale ends at
			// (1.8,1.8,1.8).
			var temp17 = SLMA.UPool.MyPool.AddObject("红色重击", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionIceGiant"]);
			temp17.transform.localScale *= 3f;
			temp17.GetComponentInChildren<Explosion>().damage = 30f;
			temp17.GetComponentInChildren<Explosion>().force = 10f;
			// Radius is scaled, not set: a source radius of 5 becomes 3.
			temp17.GetComponentInChildren<Explosion>().radius *= .6f;
			temp17.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			temp17.transform.localScale *= 0.6f ;
			// Particle renderers get (5,0,0) first. The last loop in this block then sets every
			// Renderer's materials, particle renderers included, to (3,0,0), and because it runs
			// last, that is the color left on those materials.
			var ppt2 = temp17.GetComponentsInChildren<ParticleSystemRenderer>();
			for (int i = 0; i < ppt2.Length; i++)
				ppt2[i].material.color = new Color(5f, 0, 0f);
			// Multiplies each ParticleSystem's current playback position by 2; a position of 0
			// stays 0.
			foreach (var i in temp17.GetComponentsInChildren<ParticleSystem>())
				i.time *= 2f;
            foreach (var i in temp17.GetComponentsInChildren<Renderer>())
                foreach (var j in i.materials)
                    j.color = new Color(3f, 0, 0f);

			// Grenade explosion with damage 30, radius 5 and force 30. The screen shake amount is
			// multiplied by 16 on top of the source's own amount and set to horizontal.
			var temp18 = SLMA.UPool.MyPool.AddObject("爆炸", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionGrenade"]);
			temp18.GetComponentInChildren<Explosion>().damage = 30;
			temp18.GetComponentInChildren<Explosion>().radius = 5;
			temp18.GetComponentInChildren<Explosion>().force = 30;
			temp18.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			temp18.GetComponentInChildren<AddScreensShake>().amount *= 16f;
			temp18.GetComponentInChildren<AddScreensShake>().shakeDirection = AddScreensShake.ShakeDirection.Horizontal;

			// Same grenade source as 爆炸 with scale ×3, damage 1000, radius 50, and shake ×60 in
			// the uniform direction.
			var temp19 = SLMA.UPool.MyPool.AddObject("爆炸2", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionGrenade"]);
			temp19.transform.localScale *= 3f;
			temp19.GetComponentInChildren<Explosion>().damage = 1000;
			temp19.GetComponentInChildren<Explosion>().radius = 50;
			temp19.GetComponentInChildren<Explosion>().force = 50;
			temp19.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			temp19.GetComponentInChildren<AddScreensShake>().amount *= 60f;
			temp19.GetComponentInChildren<AddScreensShake>().shakeDirection = AddScreensShake.ShakeDirection.Uniform;

			// Uses the grenade-bullet source at scale ×6 with radius 500, force 500, and shake
			// multiplied by 500. Each of these edits needs an AddScreensShake component in the
			// hierarchy, or the access throws.
			var temp20 = SLMA.UPool.MyPool.AddObject("爆炸3", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionGrenadeBullet"]);
			temp20.transform.localScale *= 6f;
			temp20.GetComponentInChildren<Explosion>().damage = 1000;
			temp20.GetComponentInChildren<Explosion>().radius = 500;
			temp20.GetComponentInChildren<Explosion>().force = 500;
			temp20.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			temp20.GetComponentInChildren<AddScreensShake>().amount *= 500f;
			temp20.GetComponentInChildren<AddScreensShake>().shakeDirection = AddScreensShake.ShakeDirection.Horizontal;
			#endregion
			
			//特色（一些元素混进堆）
			#region 特色

			var temp37 = SLMA.UPool.MyPool.AddObject("冰效果", (GameObject)SLMALoader.SDic["effects"]["E_IceSwordEffect"]);
			var m1 = new Material((Material)SLMALoader.SDic["materials"]["black"]);
			m1.color = new Color(0,1.5f,2f);
			// The new material replaces the ice material. On the following line, the cast to
			// UnitEffectBase makes the access go through that base type's damageMultiplier, which
			// is scaled by 2.8, so a value of 1 becomes 2.8.
			temp37.GetComponentInChildren<Effect_IceArrow>().iceMaterial = m1;
			((UnitEffectBase)temp37.GetComponentInChildren<Effect_IceArrow>()).damageMultiplier *= 2.8f;

			// Same source and multiplier as 冰效果; only the copied material's color differs, (3,0,0)
			// instead of (0,1.5,2).
			var temp38 = SLMA.UPool.MyPool.AddObject("红冰效果", (GameObject)SLMALoader.SDic["effects"]["E_IceSwordEffect"]);
			var m2 = new Material((Material)SLMALoader.SDic["materials"]["black"]);
			m2.color = new Color(3f,0f,0f);
			temp38.GetComponentInChildren<Effect_IceArrow>().iceMaterial = m2;
			((UnitEffectBase)temp38.GetComponentInChildren<Effect_IceArrow>()).damageMultiplier *= 2.8f;

			// The damage-over-time effect gets effectTime 500, and its damageMultiplier, reached
			// through UnitEffectBase, is multiplied by 6, so 1 becomes 6.
			var temp39 = SLMA.UPool.MyPool.AddObject("火效果", (GameObject)SLMALoader.SDic["effects"]["E_FireWhipEffect"]);
			temp39.GetComponentInChildren<DamageOverTimeEffect>().effectTime = 500f;
			((UnitEffectBase)temp39.GetComponentInChildren<DamageOverTimeEffect>()).damageMultiplier *= 6f;

			// Tree giant explosion with damage 15, radius 3 and force 15, recolored to yellow by
			// equal red and green values of 2.
			var temp40 = SLMA.UPool.MyPool.AddObject("打击效果(叶子)", (GameObject)SLMALoader.SDic["explosions"]["E_ExplosionTreeGiant"]);
			temp40.GetComponentInChildren<Explosion>().damage = 15f;
			temp40.GetComponentInChildren<Explosion>().radius = 3f;
			temp40.GetComponentInChildren<Explosion>().force = 15f;
			temp40.GetComponentInChildren<Explosion>().ignoreTeamMates = true;
			foreach (var i in temp40.GetComponentsInChildren<Renderer>())
				foreach (var j in i.materials)
					j.color = new Color(2f, 2f, 0f);
			

			//下面的是一些闲置的特效或者模型，你可以直接调用来制作自己的单位
            SLMA.UPool.MyPool.AddObject("霓虹燃烧2",(GameObject)SLMALoader.SDic["effects"]["6__E_FireArrowEffect"]);
            SLMA.UPool.MyPool.AddObject("冰火灼烧", (GameObject)SLMALoader.SDic["effects"]["6__E_FireArrowEffect"]);

			// Super雷 reads P_Zeus, the same source as 雷发射物, scales it ×3 and adds a 追踪 component
			// to the returned object.
			var ttt = SLMA.UPool.MyPool.AddObject("Super雷", (GameObject)SLMALoader.SDic["projectiles"]["P_Zeus"]);
			ttt.transform.localScale *= 3f;
			ttt.AddComponent<追踪>();

			#region 颜色
			// 青税模型 is a Humanoid body whose eyes and renderers are recolored to Glow_Blue. The eye
			// object is read from the body's EyeSpawner before that reference is replaced.
			var A = SLMA.UPool.MyPool.AddObject("青税模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"]);
			// The body's current eye object is added to the pool under its own name. Because this
			// happens before the EyeSpawner reference is changed, it reads the original eye.
			var Ae = SLMA.UPool.MyPool.AddObject("闪电眼", A.GetComponentInChildren<EyeSpawner>().eyeObject);
			// Indexing [0] and [1] needs at least two MeshRenderers on the eye; with fewer, this
			// line or the next throws.
			Ae.GetComponentsInChildren<MeshRenderer>()[0].material = (Material)SLMALoader.SDic["materials"]["Glow_Blue"];
			Ae.GetComponentsInChildren<MeshRenderer>()[1].material = (Material)SLMALoader.SDic["materials"]["Glow_Blue"];
			// Points the body's EyeSpawner at the pooled eye entry, so the body uses the recolored
			// eye.
			A.GetComponentInChildren<EyeSpawner>().eyeObject = Ae;
			foreach (var i in A.GetComponentsInChildren<Renderer>())
			{
				// Each Renderer's GameObject gets a new TeamColor whose red and blue materials are
				// the same glow material, so both teams resolve to one look. GetComponent on the
				// next line returns the first TeamColor on that object, which is the one just
				// added only when the object had none before.
				i.gameObject.AddComponent<TeamColor>().redMaterial = (Material)SLMALoader.SDic["materials"]["Glow_Blue"];
				i.GetComponent<TeamColor>().blueMaterial = (Material)SLMALoader.SDic["materials"]["Glow_Blue"];
			}
			
			// Same pattern as 青税模型, applied to an IceGiant body with Glow_Red for both eye
			// renderers and both team materials.
			var B = SLMA.UPool.MyPool.AddObject("焰之巨人模型", (GameObject)SLMALoader.SDic["bases"]["IceGiant"]);
			var Be = SLMA.UPool.MyPool.AddObject("霓虹眼", B.GetComponentInChildren<EyeSpawner>().eyeObject);
			Be.GetComponentsInChildren<MeshRenderer>()[0].material = (Material)SLMALoader.SDic["materials"]["Glow_Red"];
			Be.GetComponentsInChildren<MeshRenderer>()[1].material = (Material)SLMALoader.SDic["materials"]["Glow_Red"];
			B.GetComponentInChildren<EyeSpawner>().eyeObject = Be;
			foreach (var i in B.GetComponentsInChildren<Renderer>())
			{
				i.gameObject.AddComponent<TeamColor>().redMaterial = (Material)SLMALoader.SDic["materials"]["Glow_Red"];
				i.GetComponent<TeamColor>().blueMaterial = (Material)SLMALoader.SDic["materials"]["Glow_Red"];
			}

			// 蓝眼模型 swaps in a pooled eye as the others do, but it changes only colors, not
			// materials, and adds no TeamColor.
			var CC = SLMA.UPool.MyPool.AddObject("蓝眼模型", (GameObject)SLMALoader.SDic["bases"]["Humanoid"]);
			var Ce = SLMA.UPool.MyPool.AddObject("蓝眼", CC.GetComponentInChildren<EyeSpawner>().eyeObject);
			CC.GetComponentInChildren<EyeSpawner>().eyeObject = Ce;
			// Renderer.materials[0] is the first material instance of the eye's first renderer;
			// its color is set to white here.
			CC.GetComponentInChildren<EyeSpawner>().eyeObject.GetComponentsInChildren<Renderer>()[0].materials[0].color = new Color(1, 1f, 1f);
			// The second renderer's first material gets (0,1.55,2), a blue-cyan whose blue channel
			// is above 1; this needs at least two renderers on the eye.
			CC.GetComponentInChildren<EyeSpawner>().eyeObject.GetComponentsInChildren<Renderer>()[1].materials[0].color = new Color(0, 1.55f, 2f);

			#endregion
			#endregion

		}
	}
}
