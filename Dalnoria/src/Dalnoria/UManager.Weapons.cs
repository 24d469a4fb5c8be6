/*
 * Retunes specific pooled weapon prefabs after they are loaded. SetWeapon compares the given
 * weapon against pool entries fetched by key from MyPool, one plain if per key, so every key is
 * looked up on every call. Each matching branch edits the passed weapon and its melee or range
 * component: damage and team filtering on its CollisionWeapon, scale, cooldowns and projectiles,
 * added on-hit spawn, effect or trail components, and material tints. Nothing is returned; all
 * results are side effects on the objects passed in, so a second call on the same weapon applies
 * the multiplicative changes and component additions again.
 */
using Landfall.TABS;
using static SLMA.UPool;
using UnityEngine;

namespace Dalnoria
{
    public static partial class UManager
    {
        public static void SetWeapon(GameObject weapon, MeleeWeapon melee, RangeWeapon range, LandfallUnitDatabase db)
        {
            注释 = "操你妈傻逼东西敢盗码死妈烂爹";
            // == on UnityEngine.Object compares object identity, so a branch runs only when weapon
            // is the exact object the pool returns for that key, not a copy with the same name.
            if (weapon == MyPool.GetObject("剑1"))
            {
                // The scale is multiplied, not assigned, so it builds on the current scale: two
                // calls give 0.85 × 0.85 = 0.7225 of the original size.
                weapon.transform.localScale *= 0.85f;
                // Each branch that sets damage reads CollisionWeapon from the root object with
                // GetComponent; if the root has none, the property access throws
                // NullReferenceException.
                weapon.GetComponent<CollisionWeapon>().damage = 5;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
            }
            if (weapon == MyPool.GetObject("弓1"))
            {
                // Indexes SLMALoader.SDic directly. A missing "projectiles" or "P_Bow_Bomb" key
                // throws KeyNotFoundException instead of leaving the old projectile.
                range.ObjectToSpawn = (GameObject)SLMALoader.SDic["projectiles"]["P_Bow_Bomb"];
                // Every shot now spawns two of the bomb projectile assigned just above.
                range.numberOfObjects = 2;
                weapon.transform.localScale *= 1.2f;
            }
            if (weapon == MyPool.GetObject("斧头1"))
            {
                weapon.transform.localScale *= 0.85f;
                weapon.GetComponent<CollisionWeapon>().damage = 26;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                // The hit spawn and hit effect are added as separate components, so both act on
                // the same weapon in addition to the new damage of 26.
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("刺");
                MeleeWeaponAddEffect add = weapon.AddComponent<MeleeWeaponAddEffect>();
                // GetComponentInChildren takes the first UnitEffectBase on the pooled effect
                // object or any of its children, searching the root first.
                add.EffectPrefab = MyPool.GetObject("红冰效果").GetComponentInChildren<UnitEffectBase>();
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                {
                    // Renderer.materials returns per-renderer material instances, so the tint
                    // changes only this weapon's renderers and not the shared asset materials.
                    Material[] mats = item.materials;
                    // Only the third material slot (index 2) turns red; renderers with fewer than
                    // three materials keep their colours.
                    for (int i = 0; i < mats.Length; ++i)
                        if (i == 2) mats[i].color = new Color(3, 0, 0);
                }
            }
            if (weapon == MyPool.GetObject("长枪1"))
            {
                weapon.GetComponent<CollisionWeapon>().damage = 16f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                foreach (var item in weapon.GetComponentsInChildren<TeamColor>())
                {
                    // TeamColor's red and blue materials are copied before tinting, so the colour
                    // change does not reach the original materials that other objects may share.
                    item.redMaterial = new Material(item.redMaterial);
                    item.blueMaterial = new Material(item.blueMaterial);
                    // Both team materials get the same colour, so this weapon looks the same on
                    // either team.
                    item.redMaterial.color = new Color(0, 3, 3);
                    item.blueMaterial.color = new Color(0, 3, 3);
                }
            }
            if (weapon == MyPool.GetObject("盾1"))
            {
                weapon.GetComponent<CollisionWeapon>().damage = 18f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                foreach (var item in weapon.GetComponentsInChildren<TeamColor>())
                {
                    item.redMaterial = new Material(item.redMaterial);
                    item.blueMaterial = new Material(item.blueMaterial);
                    item.redMaterial.color = new Color(0, 3, 3);
                    item.blueMaterial.color = new Color(0, 3, 3);
                }
            }
            if (weapon == MyPool.GetObject("剑2"))
            {
                weapon.GetComponent<CollisionWeapon>().damage = 22f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                // Each AddComponent call creates its own MeleeWeaponSpawn, so this weapon carries
                // two spawners, one per pooled object.
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("时停");
                MeleeWeaponSpawn spawn1 = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn1.objectToSpawn = MyPool.GetObject("刺2");
                weapon.transform.localScale *= 0.85f;
                // The cooldown is assigned outright here, unlike the multiplied scale, so calling
                // again does not shorten it further.
                melee.internalCooldown = 1.6f;
            }
            if (weapon == MyPool.GetObject("刃1"))
            {
                // The blade branches here and below add their own BlinkDagger component and the
                // same pooled ice effect, along with damage 22 and a cyan tint on every material.
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<CollisionWeapon>().damage = 22;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponAddEffect add = weapon.AddComponent<MeleeWeaponAddEffect>();
                add.EffectPrefab = MyPool.GetObject("冰效果").GetComponentInChildren<UnitEffectBase>();
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            if (weapon == MyPool.GetObject("刃2"))
            {
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<CollisionWeapon>().damage = 22;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponAddEffect add = weapon.AddComponent<MeleeWeaponAddEffect>();
                add.EffectPrefab = MyPool.GetObject("冰效果").GetComponentInChildren<UnitEffectBase>();
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            if (weapon == MyPool.GetObject("剑3"))
            {
                // Sets a flat one-second cooldown with damage 18 and a cyan tint, with no added
                // components.
                melee.internalCooldown = 1;
                weapon.GetComponent<CollisionWeapon>().damage = 18;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            // These two branches only swap the projectile that range spawns and leave everything
            // else unchanged.
            if (weapon == MyPool.GetObject("雷1")) range.ObjectToSpawn = MyPool.GetObject("雷发射物");
            if (weapon == MyPool.GetObject("火1")) range.ObjectToSpawn = MyPool.GetObject("火发射物");
            if (weapon == MyPool.GetObject("霓虹剑"))
            {
                // Cooldown 0.5 with damage 200 makes this the fastest flat-cooldown melee weapon
                // before the later branches.
                melee.internalCooldown = 0.5f;
                weapon.transform.localScale *= 1.35f;
                weapon.AddComponent<BlinkDagger>();
                weapon.GetComponent<CollisionWeapon>().damage = 200;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                // AddComponent adds the TrailRenderer to the root object.
                weapon.AddComponent<TrailRenderer>();
                {
                    // GetComponentInChildren searches the root first, so it returns a
                    // TrailRenderer on the root before any on child objects.
                    var renderer = weapon.GetComponentInChildren<TrailRenderer>();
                    // With autodestruct off, the trail stays on the weapon when it stops moving.
                    // The trail fades over 0.55 seconds and narrows from 0.4 to 0.2 units.
                    renderer.autodestruct = false;
                    renderer.time = 0.55f;
                    renderer.endWidth = 0.2f;
                    renderer.startWidth = 0.4f;
                    renderer.startColor = new Color(0.1f, 0.1f, 0.1f);
                    renderer.endColor = new Color(0, 1.5f, 2);
                    // Renderer.material creates an instance for this trail, so setting its colour
                    // here leaves the shared material unchanged.
                    renderer.material.color = new Color(0, 0, 0);
                    renderer.emitting = true;
                    renderer.enabled = true;
                    renderer.receiveShadows = false;
                    renderer.allowOcclusionWhenDynamic = true;
                    renderer.motionVectorGenerationMode = MotionVectorGenerationMode.Object;
                    renderer.rendererPriority = 0;
                    renderer.minVertexDistance = 0.1f;
                    renderer.alignment = LineAlignment.View;
                    renderer.shadowBias = 0.1f;
                }
                // The trail is skipped so the loop's cyan tint does not overwrite the trail colour
                // set above.
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    if (!(item is TrailRenderer))
                        foreach (var item1 in item.materials)
                            item1.color = new Color(0, 3f, 3);
            }
            if (weapon == MyPool.GetObject("手里剑"))
            {
                // The throwing weapon fires once a second out to range 40 and uses the pooled dart
                // projectile.
                range.internalCooldown = 1;
                range.maxRange = 40;
                range.ObjectToSpawn = MyPool.GetObject("飞镖发射物");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 0, 3);
            }
            if (weapon == MyPool.GetObject("霓虹加特林"))
            {
                // Scale is multiplied by 1.6, so repeated calls keep enlarging it; this branch
                // only changes size and colour.
                weapon.transform.localScale *= 1.6f;
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 1, 2);
            }
            if (weapon == MyPool.GetObject("霓虹左轮"))
            {
                // Five projectiles per shot with a 0.01 cooldown, out to range 60.
                range.numberOfObjects = 5;
                range.internalCooldown = 0.01f;
                range.maxRange = 60;
                // Adds 召唤兵种 and fills its fields with blueprint 税刺党士兵 and the numeric settings
                // below.
                var cm = weapon.AddComponent<召唤兵种>();
                cm.blueprint = 税刺党士兵;
                cm.number = 2;
                cm.sprint = true;
                cm.setDelay = 3;
                cm.spacing = 2;
                cm.setDistance = 2;
                range.ObjectToSpawn = MyPool.GetObject("左轮发射物");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            if (weapon == MyPool.GetObject("霓虹匕首"))
            {
                // Assigns the scale instead of multiplying it, mirroring the weapon on all three
                // axes while keeping unit size.
                weapon.transform.localScale = new Vector3(-1, -1, -1);
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            if (weapon == MyPool.GetObject("摔跤の手"))
            {
                melee.internalCooldown = 1.5f;
                // AddComponent returns the new component, so enabled is set on the instance that
                // was just added.
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.GetComponent<CollisionWeapon>().damage = 20f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("霓虹燃烧");
            }
            if (weapon == MyPool.GetObject("火枪(刺刀)"))
            {
                // A three-second shooting cooldown with 10 collision damage, so the weapon also
                // hurts on contact.
                range.internalCooldown = 3;
                weapon.GetComponent<CollisionWeapon>().damage = 10f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                range.ObjectToSpawn = MyPool.GetObject("火枪发射物");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            if (weapon == MyPool.GetObject("重甲の剑"))
            {
                // Two calls add two separate MeleeWeaponDissarm instances.
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.GetComponent<CollisionWeapon>().damage = 26f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponAddEffect add = weapon.AddComponent<MeleeWeaponAddEffect>();
                // This branch reads UnitEffectBase with GetComponent, so the effect must sit on
                // the root of the pooled object and not in a child.
                add.EffectPrefab = MyPool.GetObject("霓虹燃烧2").GetComponent<UnitEffectBase>();
                // Two MeleeWeaponAddEffect components are added, one for each of the two pooled
                // effects.
                MeleeWeaponAddEffect add1 = weapon.AddComponent<MeleeWeaponAddEffect>();
                add1.EffectPrefab = MyPool.GetObject("火效果").GetComponent<UnitEffectBase>();
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("打击效果(叶子)");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0, 3, 3);
            }
            // Same setup as the branch before it, except for damage 22 and a neutral grey tint of
            // 0.4 per channel.
            if (weapon == MyPool.GetObject("重甲の盾"))
            {
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.GetComponent<CollisionWeapon>().damage = 22f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponAddEffect add = weapon.AddComponent<MeleeWeaponAddEffect>();
                add.EffectPrefab = MyPool.GetObject("霓虹燃烧2").GetComponent<UnitEffectBase>();
                MeleeWeaponAddEffect add1 = weapon.AddComponent<MeleeWeaponAddEffect>();
                add1.EffectPrefab = MyPool.GetObject("火效果").GetComponent<UnitEffectBase>();
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("打击效果(叶子)");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0.4f, 0.4f, 0.4f);
            }
            if (weapon == MyPool.GetObject("青税·圣斧"))
            {
                // A 0.1-second cooldown combined with infinite damage below makes every hit lethal
                // by value.
                melee.internalCooldown = 0.1f;
                weapon.AddComponent<不死>();
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.transform.localScale = new Vector3(1.2f, 1.1f, 1.2f);
                // Also sets ignoreTeamMates on the root component, before the search below.
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                // GetComponentInChildren checks the root first, so this is the same component set
                // above whenever the root has one.
                CollisionWeapon collisionWeapon = weapon.GetComponentInChildren<CollisionWeapon>();
                // float.PositiveInfinity is used as the damage value, so any finite health minus
                // this damage goes below zero.
                collisionWeapon.damage = float.PositiveInfinity;
                collisionWeapon.ignoreTeamMates = true;
                // The impact multiplier of 260 is set only on the component found by the child
                // search.
                collisionWeapon.impactMultiplier = 260;
                weapon.AddComponent<MeleeWeaponSpawn>().objectToSpawn = MyPool.GetObject("霓虹风");
                weapon.AddComponent<MeleeWeaponSpawn>().objectToSpawn = MyPool.GetObject("大范围时停");
                weapon.AddComponent<MeleeWeaponAddEffect>().EffectPrefab = MyPool.GetObject("冰火灼烧").GetComponent<UnitEffectBase>();
                weapon.AddComponent<TrailRenderer>();
                {
                    // The trail is set up as in the earlier branch, but with one colour from start
                    // to end, width 0.3 to 0.1, and the same colour on its material.
                    var renderer = weapon.GetComponentInChildren<TrailRenderer>();
                    renderer.autodestruct = false;
                    renderer.time = 0.55f;
                    renderer.endWidth = 0.1f;
                    renderer.startWidth = 0.3f;
                    renderer.startColor = new Color(0, 1.5f, 2);
                    renderer.endColor = new Color(0, 1.5f, 2);
                    renderer.material.color = new Color(0, 1.5f, 2);
                    renderer.emitting = true;
                    renderer.enabled = true;
                    renderer.receiveShadows = false;
                    renderer.allowOcclusionWhenDynamic = true;
                    renderer.motionVectorGenerationMode = MotionVectorGenerationMode.Object;
                    renderer.rendererPriority = 0;
                    renderer.minVertexDistance = 0.1f;
                    renderer.alignment = LineAlignment.View;
                    renderer.shadowBias = 0.1f;
                }
                foreach (var dr in weapon.GetComponentsInChildren<Renderer>())
                {
                    // The trail's material was coloured above, so it is skipped to keep that
                    // colour.
                    if (dr is TrailRenderer) continue;
                    Material[] mats = dr.materials;
                    // Slots 0, 1 and 3 turn yellow and slot 2 turns cyan; slots past index 3 keep
                    // their colours.
                    for (int i = 0; i < mats.Length; ++i)
                    {
                        if (i == 0) mats[i].color = new Color(1.8f, 1.8f, 0f);
                        if (i == 1) mats[i].color = new Color(1.8f, 1.8f, 0f);
                        if (i == 2) mats[i].color = new Color(0f, 2.5f, 3f);
                        if (i == 3) mats[i].color = new Color(1.8f, 1.8f, 0f);
                    }
                }
            }
            if (weapon == MyPool.GetObject("感染の手"))
                weapon.AddComponent<MeleeWeaponAddEffect>().EffectPrefab = Zombification.ConvenientInstance(5).GetComponent<UnitEffectBase>();
            if (weapon == MyPool.GetObject("焰拳"))
            {
                // Multiplying keeps the prefab's own timing and scales it down: a 2-second
                // cooldown becomes 0.8 seconds, and a second call makes it 0.32 seconds.
                melee.internalCooldown *= 0.4f;
                weapon.GetComponent<CollisionWeapon>().damage = 50;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("霓虹地刺");
                MeleeWeaponSpawn spawn1 = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn1.objectToSpawn = MyPool.GetObject("红色重击");
                MeleeWeaponAddEffect add1 = weapon.AddComponent<MeleeWeaponAddEffect>();
                add1.EffectPrefab = MyPool.GetObject("火效果").GetComponent<UnitEffectBase>();
                weapon.AddComponent<TrailRenderer>();
                {
                    // A wide, dark-red trail from 2.3 down to 1.3 units, otherwise configured like
                    // the other trails.
                    var renderer = weapon.GetComponentInChildren<TrailRenderer>();
                    renderer.autodestruct = false;
                    renderer.time = 0.55f;
                    renderer.endWidth = 1.3f;
                    renderer.startWidth = 2.3f;
                    renderer.startColor = new Color(0.5f, 0f, 0f);
                    renderer.endColor = new Color(0.5f, 0f, 0f);
                    renderer.material.color = new Color(0.5f, 0f, 0f);
                    renderer.emitting = true;
                    renderer.enabled = true;
                    renderer.receiveShadows = false;
                    renderer.allowOcclusionWhenDynamic = true;
                    renderer.motionVectorGenerationMode = MotionVectorGenerationMode.Object;
                    renderer.rendererPriority = 0;
                    renderer.minVertexDistance = 0.1f;
                    renderer.alignment = LineAlignment.View;
                    renderer.shadowBias = 0.1f;
                }
            }
            if (weapon == MyPool.GetObject("屠剑"))
            {
                // Assigned, not multiplied: stretches the weapon by 8% on Y and 2% on the other
                // axes no matter how large it was before.
                weapon.transform.localScale = new Vector3(1.02f, 1.08f, 1.02f);
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.GetComponent<CollisionWeapon>().damage = 28f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                // The pooled key includes the trailing "=" character and must match exactly.
                spawn.objectToSpawn = MyPool.GetObject("地刺=");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                    {
                        // These are Unity Standard shader properties: high metallic and smoothness
                        // values give a polished look.
                        item1.SetFloat("_Metallic", 0.9f);
                        item1.SetFloat("_Glossiness", 0.9f);
                        // Turning off the _SPECULARHIGHLIGHTS_OFF keyword lets specular highlights
                        // render, and the float below keeps the material's toggle value in step
                        // with it.
                        item1.DisableKeyword("_SPECULARHIGHLIGHTS_OFF");
                        item1.SetFloat("_SpecularHighlights", 1);
                        // White keeps the texture's own colours while the surface properties above
                        // take effect.
                        item1.color = new Color(1, 1, 1);
                    }
            }
            if (weapon == MyPool.GetObject("屠斧"))
            {
                // Scale is multiplied here, unlike the assigned scale in the branch above, so
                // repeated calls make this weapon larger each time.
                weapon.transform.localScale *= 1.08f;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.AddComponent<MeleeWeaponDissarm>().enabled = true;
                weapon.GetComponent<CollisionWeapon>().damage = 28f;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
                MeleeWeaponSpawn spawn = weapon.AddComponent<MeleeWeaponSpawn>();
                spawn.objectToSpawn = MyPool.GetObject("地刺=");
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                    {
                        item1.SetFloat("_Metallic", 0.9f);
                        item1.SetFloat("_Glossiness", 0.9f);
                        item1.DisableKeyword("_SPECULARHIGHLIGHTS_OFF");
                        item1.SetFloat("_SpecularHighlights", 1);
                        item1.color = new Color(1, 1, 1);
                    }
            }
            if (weapon == MyPool.GetObject("召唤法杖"))
            {
                range.numberOfObjects = 6;
                // The weapon now spawns 骷髅兵 units, six per use, with weak launch force and a short
                // range of 10.
                range.unitToSpawn = 骷髅兵;
                range.force = 0.1f;
                range.maxRange = 10f;
                // The pooled 召唤法杖 is looked up again instead of using range; since this branch
                // runs only when weapon is that object, it reads the weapon's own root
                // RangeWeapon. GameObject.Destroy takes effect at the end of the frame.
                GameObject.Destroy(MyPool.GetObject("召唤法杖").GetComponent<RangeWeapon>().ObjectToSpawn);
                weapon.transform.localScale = new Vector3(1f, 1.2f, 1f);
            }
            if (weapon == MyPool.GetObject("骷髅匕首"))
            {
                // The same mirrored scale as the other dagger, replacing any earlier scale.
                weapon.transform.localScale = new Vector3(-1, -1, -1);
                // Adds 偷窃者 and sets both of its hand fields to RightHand.
                var co = weapon.AddComponent<偷窃者>();
                co.自己 = HoldingHandler.HandType.RightHand;
                co.偷 = HoldingHandler.HandType.RightHand;
                weapon.GetComponent<CollisionWeapon>().damage = 10;
                weapon.GetComponent<CollisionWeapon>().ignoreTeamMates = true;
            }
            if (weapon == MyPool.GetObject("炮管"))
            {
                // The cannon barrel gets a blue tint on every material before its projectile is
                // replaced with the pooled cannon projectile.
                foreach (var item in weapon.GetComponentsInChildren<Renderer>())
                    foreach (var item1 in item.materials)
                        item1.color = new Color(0f, 1f, 2f);
                range.ObjectToSpawn = MyPool.GetObject("大炮发射物");
            }
        }
    }
}
