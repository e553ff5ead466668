// Stand-ins for UnityEngine, BepInEx and ModelReplacementAPI, with only the members called here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        public GameObject(string name)
        {
            this.name = name;
        }

        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            // As the engine does, whatever Awake's access.
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class AssetBundle : Object
    {
        string[] lines;

        // A bundle here is the line UnityFS, then one asset name a line.
        public static AssetBundle LoadFromFile(string path)
        {
            // A missing file throws here, where Unity's LoadFromFile returns null instead.
            string[] lines = File.ReadAllLines(path);
            return lines.Length > 0 && lines[0] == "UnityFS" ? new AssetBundle { lines = lines } : null;
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return Array.IndexOf(lines, name) > 0 ? new GameObject(name) as T : null;
        }
    }
}

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// The arguments are ignored in this stub, unlike BepInEx, which keeps them as the plugin's
        /// metadata.
        /// </summary>
        public BepInPlugin(string guid, string name, string version)
        {
        }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string guid)
        {
        }
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected PluginLogger Logger = new PluginLogger();
    }

    public class PluginLogger
    {
        public void LogInfo(object data)
        {
            Console.WriteLine("[Info] " + data);
        }

        public void LogError(object data)
        {
            Console.WriteLine("[Error] " + data);
        }
    }
}

namespace ModelReplacement
{
    using UnityEngine;

    public static class ModelReplacementAPI
    {
        public static Dictionary<string, Type> Suits = new Dictionary<string, Type>();

        public static void RegisterSuitModelReplacement(string suitName, Type type)
        {
            Suits[suitName] = type;
        }

        // What the game does when a player puts on a suit.
        public static BodyReplacementBase PutOnSuit(GameObject player, string suitName)
        {
            return Suits.TryGetValue(suitName, out Type type) ? (BodyReplacementBase)player.AddComponent(type) : null;
        }
    }

    public abstract class BodyReplacementBase : MonoBehaviour
    {
        public GameObject replacementModel;

        protected abstract GameObject LoadAssetsAndReturnModel();

        protected void Awake()
        {
            replacementModel = LoadAssetsAndReturnModel();
        }
    }
}
