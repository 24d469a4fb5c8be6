/*
 * Retints pooled clothing objects for TABS units. SetClothes compares the GameObject it is given,
 * by reference, with each named entry fetched from MyPool, and rewrites the colours of the entry
 * that matches. Most branches copy the red and blue materials held by each TeamColor in the
 * object's hierarchy and give both the same colour, so that piece looks alike on either team. Many
 * of them then overwrite the colour of the materials currently on each Renderer. A few branches
 * instead attach new TeamColor components that point at materials stored in SLMALoader.SDic, scale
 * the object, or change Standard-shader metallic and gloss values.
 */
using Landfall.TABS;
using static SLMA.UPool;
using UnityEngine;

namespace Dalnoria;

public static partial class UManager
{
 /// <summary>
 /// The checks are separate ifs rather than an else-if chain, so every key is looked up in MyPool
 /// on every call, even after a match, and a cloth that is none of the pooled entries passes
 /// through unchanged. The == used is UnityEngine.Object's operator, which compares instance
 /// identity. A clone made from a pooled object therefore does not match its source.
 /// </summary>
 public static void SetClothes(GameObject cloth, CharacterItem ci, Renderer render,
            MeshRenderer mesh, SkinnedMeshRenderer skinnedMesh, LandfallUnitDatabase db)
    {
       注释= "操你妈傻逼东西敢盗码死妈烂爹";
// For this entry, each Renderer in the hierarchy gets a fresh TeamColor whose red and blue slots
// come from the TABS_Red and TABS_Blue entries of SLMALoader.SDic. GetComponentsInChildren
// includes the root and skips inactive children by default. The cast to Material throws
// InvalidCastException if the stored value is of another type.
if (cloth == MyPool.GetObject("鞋1")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
// AddComponent runs on every call that reaches this branch, so calling twice with the same pooled
// object leaves two TeamColor components on each renderer.
r.gameObject.AddComponent<TeamColor>().redMaterial=(Material)SLMALoader.SDic["materials"]["TABS_Red"];
// GetComponent returns the first TeamColor on the object, which is the one just added only when
// the object had none before.
r.GetComponent<TeamColor>().blueMaterial=(Material)SLMALoader.SDic["materials"]["TABS_Blue"];
}
}
// Same attachment as the branch above, for this key.
if (cloth == MyPool.GetObject("裤1")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
r.gameObject.AddComponent<TeamColor>().redMaterial=(Material)SLMALoader.SDic["materials"]["TABS_Red"];
r.GetComponent<TeamColor>().blueMaterial=(Material)SLMALoader.SDic["materials"]["TABS_Blue"];
}
}
// This is the pattern most branches below follow: first tint the team materials, then tint the
// materials already on each renderer.
if (cloth == MyPool.GetObject("盔甲1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
// new Material(source) copies the material, so the colour change below affects only this TeamColor
// and not other objects that share the original asset. Each call that reaches this line clones
// again from whatever the field holds at that moment.
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
// Red and blue get the same colour, so this piece looks the same on both teams.
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
// Reading Renderer.materials gives this renderer its own material instances, so setting color on
// them does not reach shared assets. These instances are separate objects from the TeamColor
// copies made above, so this loop does not undo that tint. Color does not clamp, so red stays at 3
// here while green and blue are 0.
foreach (Material material in r.materials) material.color=new Color(3f,0,0);
}
}
// Only the team colours change here. The materials currently on the renderers keep their existing
// colour.
if (cloth == MyPool.GetObject("衣服1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
}
// Team slots become 0.4 grey, and the renderer slots are handled by the fixed-index loop below.
if (cloth == MyPool.GetObject("裤2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
// Taking the array once keeps the same instances for the loop. Writing color on its elements
// changes the renderer without reassigning r.materials.
Material[] mats=r.materials
;for(int i=0;i<mats.Length;i++){
mats[1].color=new Color(0.5f,0.5f,0.5f);
mats[2].color=new Color(0.4f,0.4f,0.4f);
}
}
}
if (cloth == MyPool.GetObject("衣服2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
// From here many branches use Color(0,3,3), which is red 0 with green and blue at 3, written to
// both team slots.
if (cloth == MyPool.GetObject("盔甲2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("裤3")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("头盔1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("脖颈1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
// Team slots get (0,3,3) and every renderer material becomes 0.4 grey, the reverse of the pairing
// in the armour and shoulder branches that follow.
if (cloth == MyPool.GetObject("头盔2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0.4f,0.4f,0.4f);
}
}
if (cloth == MyPool.GetObject("盔甲3")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Team slots get 0.4 grey while every renderer material gets (0,3,3).
if (cloth == MyPool.GetObject("护肩1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("衣服3")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
}
if (cloth == MyPool.GetObject("裤4")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
if (cloth == MyPool.GetObject("护肩2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Team slots only. The renderer materials keep their colour.
if (cloth == MyPool.GetObject("护肩3")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("裤5")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("衣服4")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
if (cloth == MyPool.GetObject("裤6")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
// There is no TeamColor step, so only the materials on the renderers change. Any TeamColor on the
// object keeps its existing materials.
if (cloth == MyPool.GetObject("头盔3")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("衣服5")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
// Team slots become plain white (1,1,1) here, paired with the (0,3,3) renderer tint.
if (cloth == MyPool.GetObject("头盔4")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("盔甲4")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Both passes use white in this branch, so team slots and renderer materials end up at (1,1,1).
if (cloth == MyPool.GetObject("衣服6")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(1f,1f,1f);
}
}
if (cloth == MyPool.GetObject("裤7")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// White team slots only, with no renderer pass.
if (cloth == MyPool.GetObject("鞋2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
}
if (cloth == MyPool.GetObject("护肩4")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(1f,1f,1f);
t.blueMaterial.color=new Color(1f,1f,1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// The next group gives both team slots 0.1 grey. Most of its branches also set the renderer
// materials to (0,3,3).
if (cloth == MyPool.GetObject("霓虹头盔")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Team colour only, unlike most of its neighbours, which also tint the renderers.
if (cloth == MyPool.GetObject("霓虹口罩")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}}
if (cloth == MyPool.GetObject("霓虹盔甲")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹衣服")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}}
if (cloth == MyPool.GetObject("霓虹旗帜")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹护肩")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹剑鞘")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹护腕")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Team slots only here, whereas the next branch also tints the renderers.
if (cloth == MyPool.GetObject("霓虹护腿1")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}}
if (cloth == MyPool.GetObject("霓虹护腿2")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("霓虹鞋子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.1f,0.1f,0.1f);
t.blueMaterial.color=new Color(0.1f,0.1f,0.1f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Only the renderer materials change, to 0.1 grey. Any TeamColor on the object is left alone.
if (cloth == MyPool.GetObject("霓虹手套")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0.1f,0.1f,0.1f);
}
}
// The next group gives team slots pure blue at intensity 3, Color(0,0,3). Several of its branches
// then set the renderers to (0,3,3).
if (cloth == MyPool.GetObject("忍者头盔")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("忍者面罩")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}}
if (cloth == MyPool.GetObject("忍者盔甲")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("忍者衣服")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}}
if (cloth == MyPool.GetObject("忍者护肩")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("忍者裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,0,3);
t.blueMaterial.color=new Color(0,0,3);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// Renderer materials only, set to (0,3,3).
if (cloth == MyPool.GetObject("忍者鞋子")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// The values are reversed compared with most branches: a light 0.8 grey team colour, and a
// near-black (0,0,0.1) on the renderer materials.
if (cloth == MyPool.GetObject("摔跤手裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.8f,0.8f,0.8f);
t.blueMaterial.color=new Color(0.8f,0.8f,0.8f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,0,0.1f);
}
}
if (cloth == MyPool.GetObject("摔跤手手套")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// 0.4 grey team slots, and the renderer materials are untouched.
if (cloth == MyPool.GetObject("枪手の裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
if (cloth == MyPool.GetObject("枪手の衣服")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
// This is the same fixed-slot loop as earlier. Slot 0 becomes 0.4 grey and slot 1 becomes (0,3,3),
// once per material. Every renderer under this object needs at least two materials, or the loop
// throws. With exactly two, both slots are written twice with the same values.
if (cloth == MyPool.GetObject("重甲の盔甲")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
Material[] mats = r.materials;
for(int i=0;i<mats.Length;i++){
mats[0].color=new Color(0.4f,0.4f,0.4f);
mats[1].color=new Color(0,3,3);
}
}
}
if (cloth == MyPool.GetObject("重甲の衣服")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
// (0,3,3) on the team slots only.
if (cloth == MyPool.GetObject("重甲の锁")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0,3,3);
t.blueMaterial.color=new Color(0,3,3);
}}
if (cloth == MyPool.GetObject("重甲の裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.4f,0.4f,0.4f);
t.blueMaterial.color=new Color(0.4f,0.4f,0.4f);
}}
if (cloth == MyPool.GetObject("青税·光环")) {
cloth.transform.localScale*=1.8f;
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
// 0.5 grey team colour, with (0,3,3) on the renderer materials. The next two branches do the same.
if (cloth == MyPool.GetObject("青税·头盔")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.5f,0.5f,0.5f);
t.blueMaterial.color=new Color(0.5f,0.5f,0.5f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("青税·外套")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.5f,0.5f,0.5f);
t.blueMaterial.color=new Color(0.5f,0.5f,0.5f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("青税·裤子")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.5f,0.5f,0.5f);
t.blueMaterial.color=new Color(0.5f,0.5f,0.5f);
}
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0,3,3);
}
}
if (cloth == MyPool.GetObject("青税·衣服")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.5f,0.5f,0.5f);
t.blueMaterial.color=new Color(0.5f,0.5f,0.5f);
}}
// This attaches TeamColor like the first two branches, but both teams point at the same grey2
// material, so the piece shows no team difference.
if (cloth == MyPool.GetObject("青税·腰带")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
r.gameObject.AddComponent<TeamColor>().redMaterial=(Material)SLMALoader.SDic["materials"]["grey2"];
r.GetComponent<TeamColor>().blueMaterial=(Material)SLMALoader.SDic["materials"]["grey2"];
}
}
// Renderer materials only, set to 0.5 grey.
if (cloth == MyPool.GetObject("青税·鞋子")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
foreach (Material material in r.materials) material.color=new Color(0.5f,0.5f,0.5f);
}
}
// 0.2 grey team colour only, for this key and the next.
if (cloth == MyPool.GetObject("法师面具")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.2f,0.2f,0.2f);
t.blueMaterial.color=new Color(0.2f,0.2f,0.2f);
}}
if (cloth == MyPool.GetObject("法师帽兜")) {
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.2f,0.2f,0.2f);
t.blueMaterial.color=new Color(0.2f,0.2f,0.2f);
}}
// Unlike the fixed-slot loops, this one indexes with i, so each material on each renderer is
// written exactly once.
if (cloth == MyPool.GetObject("法师衣袍")) {
foreach (Renderer r in cloth.GetComponentsInChildren<Renderer>())
{
Material[] mats = r.materials;
for(int i=0;i<mats.Length;i++){
// These are Standard-shader property names. A shader that does not declare them shows no change
// from these calls.
mats[i].SetFloat("_Metallic", 0.9f);
mats[i].SetFloat("_Glossiness", 0.9f);
// Disabling _SPECULARHIGHLIGHTS_OFF turns specular highlights on at the keyword level. The float
// on the next line is the matching property value.
mats[i].DisableKeyword("_SPECULARHIGHLIGHTS_OFF");
mats[i].SetFloat("_SpecularHighlights", 1f);
// Red and green are 1.1 and blue is 0. Components above 1 are kept as given.
mats[i].color=new Color(1.1f,1.1f,0f);
}
}
// In this branch the renderer pass comes before the team-colour pass. The TeamColor copies are new
// objects not attached to any renderer, so the pass above does not reach them.
foreach (TeamColor t in cloth.GetComponentsInChildren<TeamColor>())
{
t.redMaterial=new Material(t.redMaterial);t.blueMaterial=new Material(t.blueMaterial);
t.redMaterial.color=new Color(0.2f,0.2f,0.2f);
t.blueMaterial.color=new Color(0.2f,0.2f,0.2f);
}
}
if (cloth == MyPool.GetObject("法师锁链")) {
// Only MeshRenderer components are visited, so any SkinnedMeshRenderer in this object keeps its
// materials, unlike the branches that iterate over Renderer. There is no team-colour pass here.
foreach (MeshRenderer r in cloth.GetComponentsInChildren<MeshRenderer>())
{
Material[] mats = r.materials;
for(int i=0;i<mats.Length;i++){
mats[i].SetFloat("_Metallic", 0.9f);
mats[i].SetFloat("_Glossiness", 0.9f);
mats[i].DisableKeyword("_SPECULARHIGHLIGHTS_OFF");
mats[i].SetFloat("_SpecularHighlights", 1f);
mats[i].color=new Color(1.1f,1.1f,0f);
}
}
}}}
