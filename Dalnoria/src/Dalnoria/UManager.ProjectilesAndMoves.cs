using Landfall.TABS;
using SLMA;
using UnityEngine;

namespace Dalnoria
{
    public static partial class UManager
    {
        /// <summary>
        /// Each check below compares the incoming projectile's name with the name of the
        /// ObjectToSpawn on a pooled weapon's RangeWeapon, so any instance whose name matches a
        /// prefab gets that branch. The checks are separate ifs rather than else-ifs, and each one
        /// looks up its pool object again. A pool object without a RangeWeapon makes GetComponent
        /// return null, and the following .ObjectToSpawn throws.
        /// </summary>
        public static void SetProjectile(GameObject proj, ProjectileHit projhit, LandfallUnitDatabase db)
		{
			注释 = "操你妈傻逼东西敢盗码死妈烂爹";
			if (proj.name == UPool.MyPool.GetObject("雷1").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				// Assigning a new array discards whatever spawn entries the hit component already
				// had, so only the listed object is spawned on impact.
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("雷电")
					}
				};
				// AddComponent adds a fresh 追踪 on every call, so running this twice on the same
				// projectile leaves two of them.
				proj.AddComponent<追踪>();
			}
			if (proj.name == UPool.MyPool.GetObject("火1").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("火焰")
					}
				};
				proj.AddComponent<追踪>();
			}
			if (proj.name == UPool.MyPool.GetObject("手里剑").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				// Renderer.materials returns this renderer's own material instances, so the
				// recolour touches only these renderers. The blue channel of 3 lies above the
				// usual 0–1 range.
				foreach (Renderer renderer in proj.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 0f, 3f);
					}
				}
				// projhit is searched separately from proj, so renderers under the hit component's
				// GameObject are also recoloured.
				foreach (Renderer renderer in projhit.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 0f, 3f);
					}
				}
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("时停2")
					}
				};
				// The effect component goes on the hit component's GameObject, and its
				// EffectPrefab is the UnitEffectBase taken from the pooled "冰效果".
				projhit.gameObject.AddComponent<ProjectileHitAddEffect>().EffectPrefab = UPool.MyPool.GetObject("冰效果").GetComponent<UnitEffectBase>();
			}
			if (proj.name == UPool.MyPool.GetObject("霓虹左轮").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				// Two entries are listed, so the hit spawns both "霓虹の重击" and "爆炸".
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("霓虹の重击")
					},
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("爆炸")
					}
				};
				proj.AddComponent<TrailRenderer>();
				// GetComponentInChildren checks proj itself before its children and returns the
				// first TrailRenderer it finds. Every setting below goes to that one renderer.
				proj.GetComponentInChildren<TrailRenderer>().autodestruct = false;
				proj.GetComponentInChildren<TrailRenderer>().time *= 1f;
				proj.GetComponentInChildren<TrailRenderer>().endWidth = 0.05f;
				proj.GetComponentInChildren<TrailRenderer>().startWidth = 0.08f;
				// Start colour, end colour and material colour are set to the same value, so the
				// trail does not fade in hue along its length.
				proj.GetComponentInChildren<TrailRenderer>().startColor = new Color(0f, 2f, 3f);
				proj.GetComponentInChildren<TrailRenderer>().endColor = new Color(0f, 2f, 3f);
				proj.GetComponentInChildren<TrailRenderer>().material.color = new Color(0f, 2f, 3f);
				proj.GetComponentInChildren<TrailRenderer>().emitting = true;
				proj.GetComponentInChildren<TrailRenderer>().enabled = true;
				proj.GetComponentInChildren<TrailRenderer>().receiveShadows = false;
				proj.GetComponentInChildren<TrailRenderer>().allowOcclusionWhenDynamic = true;
				proj.GetComponentInChildren<TrailRenderer>().motionVectorGenerationMode = MotionVectorGenerationMode.Object;
				proj.GetComponentInChildren<TrailRenderer>().rendererPriority = 0;
				proj.GetComponentInChildren<TrailRenderer>().minVertexDistance = 0.1f;
				// View alignment turns the trail strip to face the camera. Its width tapers from
				// 0.08 at the head to 0.05 at the tail.
				proj.GetComponentInChildren<TrailRenderer>().alignment = LineAlignment.View;
				proj.GetComponentInChildren<TrailRenderer>().shadowBias = 0.5f;
			}
			if (proj.name == UPool.MyPool.GetObject("火枪(刺刀)").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				projhit.objectsToSpawn = new ObjectToSpawn[]
				{
					new ObjectToSpawn()
					{
						objectToSpawn = UPool.MyPool.GetObject("霓虹重击")
					}
				};
			}
			// This branch only recolours renderers and leaves the spawn list unchanged.
			if (proj.name == UPool.MyPool.GetObject("炮管").GetComponent<RangeWeapon>().ObjectToSpawn.name)
			{
				foreach (Renderer renderer in proj.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 0f, 3f);
					}
				}
				foreach (Renderer renderer in projhit.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 0f, 3f);
					}
				}
			}
		}
        /// <summary>
        /// Unlike SetProjectile, each check compares move by reference with the object the pool
        /// returns, so only that exact pooled GameObject matches. The changes are made on that
        /// object, so repeated calls compound the multipliers. For example, two passes of the 0.8
        /// scaling turn a TimeAlive of 5 into 3.2.
        /// </summary>
        public static void SetCombatMove(GameObject move, DodgeMove dodge, BlockMove block, SpawnObject spawn, Cost cost, Wings wings, ReaperWings reaper, LandfallUnitDatabase db)
		{
			注释 = "操你妈傻逼东西敢盗码死妈烂爹";
			if (move == UPool.MyPool.GetObject("霓虹居合斩"))
			{
				foreach (Renderer renderer in move.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 3f, 3f);
					}
				}
				// This reads events[0], so the first ConditionalEvent found needs at least one
				// event, or the index throws. Value and counter are scaled together so the
				// condition keeps matching its counter. For example, 2.5 becomes 2.
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 0.8f;
						cond.counter *= 0.8f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("霓虹格挡"))
			{
				// Angle, power and projectile count are pushed to their type maximums, and the
				// melee interval is set to the most negative float.
				move.GetComponentInChildren<BlockMove>().blockAngle = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().blockPower = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().projectilesPerBlock = int.MaxValue;
				move.GetComponentInChildren<BlockMove>().timeBetweenMeleeBlocks = float.MinValue;
			}
			if (move == UPool.MyPool.GetObject("霓虹风暴"))
			{
				
				foreach (Renderer renderer in move.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(0f, 3f, 3f);
					}
				}
				// Doubling the count and halving the interval turns 3 spawns every 0.4 s into 6
				// every 0.2 s. This is the same projectile prefab that SetProjectile recolours
				// through the "手里剑" branch.
				foreach (SpawnObject spawnObject in move.GetComponentsInChildren<SpawnObject>())
				{
					spawnObject.numberToSpawn*=2;
					spawnObject.timeBetweenSpawns*=0.5f;
					spawnObject.objectToSpawn=UPool.MyPool.GetObject("手里剑").GetComponentInChildren<RangeWeapon>().ObjectToSpawn;
				}
			}
			if (move == UPool.MyPool.GetObject("无限格挡"))
			{
				move.GetComponentInChildren<BlockMove>().blockAngle = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().blockPower = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().projectilesPerBlock = int.MaxValue;
				move.GetComponentInChildren<BlockMove>().timeBetweenMeleeBlocks = float.MinValue;
			}
			if (move == UPool.MyPool.GetObject("弩箭格挡"))
			{
				move.GetComponentInChildren<BlockMove>().blockAngle = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().blockPower = float.MaxValue;
				move.GetComponentInChildren<BlockMove>().projectilesPerBlock = int.MaxValue;
				move.GetComponentInChildren<BlockMove>().timeBetweenMeleeBlocks = float.MinValue;
			}
			if (move == UPool.MyPool.GetObject("切换武器技能"))
			{
				HuskarlSwap swap=move.AddComponent<HuskarlSwap>();
				// The first event's move list is emptied and its first condition's counter is set
				// to 100. The dodge force is also zeroed, so the move no longer moves the unit
				// through the dodge.
				move.GetComponentInChildren<ConditionalEvent>().events[0].moves=new Move[0];
				move.GetComponentInChildren<ConditionalEvent>().events[0].conditions[0].counter = 100f;
				move.GetComponentInChildren<DodgeMove>().forceMultiplier=0f;
				// The added HuskarlSwap gets the pooled "斧头1" as its bow field.
				swap.bow = UPool.MyPool.GetObject("斧头1");
			}
			if (move == UPool.MyPool.GetObject("吼叫"))
			{
				// The new Parry uses force 50 and parryPower 55. The TimeAlive thresholds that
				// follow are doubled, for example 1.5 becomes 3.
				Parry parry=move.AddComponent<Parry>();
				parry.force=50f;
				parry.parryPower=55f;
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 2f;
						cond.counter *= 2f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("范围冰冻"))
			{
				Parry parry=move.AddComponent<Parry>();
				parry.force=30f;
				parry.parryPower=30f;
				foreach (SpawnObject spawnObject in move.GetComponentsInChildren<SpawnObject>())
				{
					// Range grows tenfold and the count fifteenfold, so 2 spawns become 30. Each
					// SpawnObject then spawns "冰冻效果" in place of its previous object.
					spawnObject.maxRange*=10f;
					spawnObject.numberToSpawn*=15;
					spawnObject.objectToSpawn=UPool.MyPool.GetObject("冰冻效果");
				}
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 1f;
						cond.counter *= 1f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("雷雨"))
			{
				
				foreach (SpawnObject spawnObject in move.GetComponentsInChildren<SpawnObject>())
				{
					// Five times the count over ten times the range, with TimeAlive halved, gives
					// more "Super雷" spawns, triggered sooner.
					spawnObject.numberToSpawn*=5;
					spawnObject.maxRange*=10f;
					spawnObject.objectToSpawn=UPool.MyPool.GetObject("Super雷");
				}
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 0.5f;
						cond.counter *= 0.5f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("恐惧"))
			{
				foreach (Explosion exp in move.GetComponentsInChildren<Explosion>())
				{
					// For example, an explosion with radius 4, damage 100 and force 10 becomes
					// radius 6, damage 200 and force 50.
					exp.radius*=1.5f;
					exp.damage*=2f;
					exp.force*=5f;
				}
				foreach (Renderer renderer in move.GetComponentsInChildren<Renderer>())
				{
					foreach (Material material in renderer.materials)
					{
						material.color = new Color(3f, 0f, 0f);
					}
				}
				// GetComponentsInChildren returns an array made before the loop runs, so the
				// AddObjectEffect components added here are not visited again. Each existing one
				// gets a second AddObjectEffect beside it that carries "火效果".
				foreach (AddObjectEffect effect in move.GetComponentsInChildren<AddObjectEffect>())
				{
					effect.gameObject.AddComponent<AddObjectEffect>().EffectPrefab = UPool.MyPool.GetObject("火效果").GetComponent<UnitEffectBase>();
				}
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 0.5f;
						cond.counter *= 0.5f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("霓虹の死亡"))
			{
				
				foreach (SpawnObject spawnObject in move.GetComponentsInChildren<SpawnObject>())
				{
					spawnObject.numberToSpawn*=2;
					spawnObject.maxRange*=2f;
					spawnObject.objectToSpawn=UPool.MyPool.GetObject("爆炸2");
				}
			}
			if (move == UPool.MyPool.GetObject("地刺-"))
			{
				foreach (SpawnObject spawnObject in move.GetComponentsInChildren<SpawnObject>())
				{
					// The count is set outright to 2 rather than multiplied. A new SpawnObject on
					// the same GameObject spawns "爆炸3", and the snapshot array keeps the loop from
					// reaching it.
					spawnObject.numberToSpawn=2;
					spawnObject.gameObject.AddComponent<SpawnObject>().objectToSpawn=UPool.MyPool.GetObject("爆炸3");
				}
				foreach (EventCondition cond in move.GetComponentInChildren<ConditionalEvent>().events[0].conditions)
				{
					if (cond.conditionType == EventCondition.ConditionType.TimeAlive)
					{
						cond.value *= 0.5f;
						cond.counter *= 0.5f;
					}
				}
			}
			if (move == UPool.MyPool.GetObject("御雷"))
			{
				// Object.Destroy removes the Wings at the end of the frame, so it stays attached
				// until then.
				UnityEngine.Object.Destroy(move.GetComponentInChildren<Wings>());
				foreach (SpookySwords spooky in move.GetComponentsInChildren<SpookySwords>())
				{
					// Every SpookySwords child switches its source to the projectile prefab fired
					// by the pooled "雷1". SetProjectile also handles that prefab.
					spooky.sourceSword=UPool.MyPool.GetObject("雷1").GetComponent<RangeWeapon>().ObjectToSpawn;
				}
			}
		}
    }
}
