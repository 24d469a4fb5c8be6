// Stand-in for the BepInEx plug-in loader: the plug-in base class, its attribute and the chain loader, written from its callers in this repository.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    public abstract class BaseUnityPlugin : MonoBehaviour { }

    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public string GUID, Name, Version;
        public BepInPlugin(string GUID, string Name, string Version) { this.GUID = GUID; this.Name = Name; this.Version = Version; }
    }
}

namespace BepInEx.Bootstrap
{
    public static class Chainloader
    {
        static GameObject manager;
        public static readonly Dictionary<string, BaseUnityPlugin> Plugins = new Dictionary<string, BaseUnityPlugin>();

        /// <summary>
        /// Loads each plug-in assembly file and adds, for each GUID, the first plug-in type that carries it
        /// to one kept manager object.
        /// </summary>
        public static void Start(IEnumerable<string> pluginFiles)
        {
            if (manager == null)
            {
                manager = new GameObject("BepInEx_Manager");
                UnityEngine.Object.DontDestroyOnLoad(manager);
            }
            var folders = pluginFiles.Select(f => Path.GetDirectoryName(Path.GetFullPath(f))).Distinct().ToList();
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                var loaded = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == new AssemblyName(args.Name).Name);
                var file = folders.Select(d => Path.Combine(d, new AssemblyName(args.Name).Name + ".dll")).FirstOrDefault(File.Exists);
                return loaded ?? (file == null ? null : Assembly.LoadFrom(file));
            };
            foreach (var file in pluginFiles)
            {
                var assembly = Assembly.LoadFrom(Path.GetFullPath(file));
                foreach (var type in assembly.GetTypes().Where(t => typeof(BaseUnityPlugin).IsAssignableFrom(t) && !t.IsAbstract))
                {
                    var info = (BepInPlugin)type.GetCustomAttributes(typeof(BepInPlugin), false).FirstOrDefault();
                    if (info == null || Plugins.ContainsKey(info.GUID)) continue;
                    Debug.Log("Loading [" + info.Name + " " + info.Version + "]");
                    Plugins[info.GUID] = (BaseUnityPlugin)manager.AddComponent(type);
                }
            }
        }
    }
}
