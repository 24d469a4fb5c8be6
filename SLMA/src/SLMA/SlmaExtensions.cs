/*
 * Reads or writes a named field of any reference-type object through Harmony's Traverse, so
 * private fields can be reached. It also applies hide flags to a whole transform hierarchy.
 */
using HarmonyLib;
using UnityEngine;


namespace SLMA{
public static class SlmaExtensions{
	public static object GetField<T>(this T self, string name)where T : class{
        var f = Traverse.Create(self).Field(name);
        object obj = null;
        if(f != null) obj = f.GetValue();
        return obj;     
    }
	/// <summary>
	/// Returns the target itself, so a write can be chained into a read, as
	/// SetField(...).GetField(...) in SLMATool does.
	/// </summary>
	public static T SetField<T>(this T self, string name, object value)where T: class{
        var f = Traverse.Create(self).Field(name);
        if(f != null) f.SetValue(value);
        return self;
	}
    /// <summary>
    /// Recurses depth-first over every descendant. A null or destroyed transform fails Unity's bool
    /// check and is skipped.
    /// </summary>
    public static Transform SetHideFlagsChildren(this Transform tf, HideFlags flags = HideFlags.DontSave)
    {
        if (tf)
        {
            tf.gameObject.hideFlags = flags;
            if (tf.childCount > 0)
            {
                for (int i = 0; i < tf.childCount; i++)           
                    SetHideFlagsChildren(tf.GetChild(i), flags);                
            }     
        }
        return tf;
    }
}
}
