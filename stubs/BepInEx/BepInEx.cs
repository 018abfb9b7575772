// Stands in for the BepInEx plug-in loader, which can't be had here: the plug-in attribute, the
// plug-in base class, and the loader's own part that creates the plug-ins of an assembly.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.GUID = GUID;
            this.Name = Name;
            this.Version = Version;
        }

        public string GUID { get; }
        public string Name { get; }
        public string Version { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour { }

    public static class PluginLoader
    {
        // Creates one plug-in per GUID, the first class in the assembly that carries it, on a new
        // GameObject, so that its Awake runs.
        public static List<BaseUnityPlugin> Load(Assembly assembly)
        {
            var loaded = new List<BaseUnityPlugin>();
            var guids = new HashSet<string>();
            foreach (Type type in assembly.GetTypes())
            {
                var plugin = type.GetCustomAttribute<BepInPlugin>();
                if (plugin == null || type.IsAbstract || !typeof(BaseUnityPlugin).IsAssignableFrom(type) || !guids.Add(plugin.GUID)) continue;
                Debug.Log("Loading [" + plugin.Name + " " + plugin.Version + "]");
                var host = new GameObject(plugin.Name);
                UnityEngine.Object.DontDestroyOnLoad(host);
                loaded.Add((BaseUnityPlugin)host.AddComponent(type));
            }
            return loaded;
        }
    }
}
