/*
 * When this weapon hits a living enemy unit with at most 600 health, it takes that enemy's held
 * weapon and hands it to its own wielder in the same hand. The wielder drops this weapon and the
 * unit blueprint's SetWeapon equips the taken object. The enemy is then made to let go. Joints
 * attached to the new weapon are removed, and both the taken object and this weapon are destroyed.
 */
using System.Collections.Generic;
using Landfall.TABS;
using UnityEngine;

public class 武器盗窃 : CollisionWeaponEffect
{
    public override void DoEffect(Transform hitTransform,
        Collision collision)
    {
        // All checks look at the hit transform's root Unit, so any part of the body counts; an
        // enemy at exactly 600 health qualifies, one at 601 does not.
        if (hitTransform.GetComponent<Rigidbody>() &&
            hitTransform.root.GetComponent<Unit>() &&
            hitTransform.root.GetComponent<Unit>().Team !=
            this.GetComponent<Weapon>().connectedData.unit.Team
            && hitTransform.root.GetComponent<Unit>().data.health <= 600f
            && !hitTransform.root.GetComponent<Unit>().data.Dead)
        {
            var enemy = hitTransform.root.GetComponent<Unit>();
            GameObject weaponToSteal = null;
            HoldingHandler.HandType hand = HoldingHandler.HandType.Right;

            // The right hand wins when both hands hold something, and the hand recorded here is
            // reused for the new owner.
            if (enemy.holdingHandler.rightObject)
            {
                weaponToSteal = enemy.holdingHandler.rightObject.gameObject;
                hand = HoldingHandler.HandType.Right;
            }
            else if (enemy.holdingHandler.leftObject)
            {
                weaponToSteal = enemy.holdingHandler.leftObject.gameObject;
                hand = HoldingHandler.HandType.Left;
            }

            // An empty-handed enemy ends the effect with nothing changed and this weapon kept.
            if (!weaponToSteal)
            {
                return;
            }

            // Unparenting first separates the object from the enemy's hierarchy before it changes
            // hands.
            weaponToSteal.transform.SetParent(null);

            this.GetComponent<Weapon>()
                .connectedData.unit.holdingHandler.LetGoOfWeapon(gameObject);
            weaponToSteal.GetComponent<Holdable>().WasDropped();

            // === 断开原武器 ===
            GetComponent<Weapon>().connectedData.unit.WeaponHandler.fistRefernce = null;

            // === 装备新武器 ===
            Weapon newWeapon = GetComponent<Weapon>().connectedData.unit.unitBlueprint.SetWeapon(
                GetComponent<Weapon>().connectedData.unit,
                GetComponent<Weapon>().connectedData.unit.Team,
                weaponToSteal,
                new PropItemData(),
                hand,
                GetComponent<Weapon>().connectedData.mainRig.rotation,
                new List<GameObject>(),
                false
            );
            // The enemy's left-hand activity is copied so the wielder's pose matches the taken
            // weapon.
            GetComponent<Weapon>().connectedData.unit.holdingHandler
                .leftHandActivity = enemy.holdingHandler.leftHandActivity;
            enemy.holdingHandler.LetGoOfWeapon(weaponToSteal);
            // Every ConfigurableJoint in the scene is searched, so the cost grows with scene size.
            ConfigurableJoint[] joints = Object.FindObjectsOfType<ConfigurableJoint>();
            foreach (var joint in joints)
            {
                // 判断：连接对象 或 自己所在对象 有新武器的Transform
                if (joint.connectedBody && joint.connectedBody.transform == newWeapon.transform ||
                    joint.transform == newWeapon.transform)
                {
                    Object.Destroy(joint);
                }
            }


            // === 销毁旧物品 ===
            Object.Destroy(weaponToSteal);
            // Destroying this weapon's own object removes this component, so the effect cannot run
            // again.
            Object.Destroy(gameObject);
        }
    }
}
