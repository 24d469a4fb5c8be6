/*
 * Helpers on UManager: a MasterObject holder, setting a blueprint's Riders field, and loading
 * embedded resources as sprites.
 */
using SLMA;
using System.IO;
using System.Reflection;
using UnityEngine;

namespace Dalnoria
{
    public static partial class UManager
    {
        public static GameObject MasterObject { get; private set; }
        public static void SetAllGameObject(GameObject all, Landfall.TABS.LandfallUnitDatabase db)
        {

        }

        public static void Rider(Landfall.TABS.UnitBlueprint unit, Landfall.TABS.UnitBlueprint[] riders)
        {
            // Set by field name through SLMA's SetField.
            unit.SetField("Riders", riders);
        }
        public static Sprite GetStreamSprite(string name)
        {
            using (Stream st = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
            {
                // 4x4 is only a starting size; LoadImage replaces it with the image's own size,
                // and the sprite covers all of it with a centred pivot.
                Texture2D tex = new Texture2D(4, 4);
                byte[] bytes = new byte[st.Length];
                st.Read(bytes, 0, (int)st.Length);
                tex.LoadImage(bytes);
                return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
        }
    }
}
