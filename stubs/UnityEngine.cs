// Stand-in for the Unity engine, which is not rebuilt: only the members that the plugins, the
// example and the other stand-ins call. A bundle is a placeholder text file, one line per asset:
// its path, then the components that its prefab carries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public string name;

        public GameObject(string name)
        {
            this.name = name;
        }

        // As the engine does: creates the component, attaches it and calls its Awake.
        public MonoBehaviour AddComponent(Type componentType)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(componentType);
            component.gameObject = this;
            components.Add(component);
            componentType.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
            return component;
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class MonoBehaviour
    {
        public GameObject gameObject;
    }

    public class AssetBundle
    {
        private readonly Dictionary<string, string[]> assets = new Dictionary<string, string[]>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 0)
                    bundle.assets[words[0]] = words.Skip(1).ToArray();
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : class
        {
            if (!assets.TryGetValue(name, out var components))
                return null;
            var prefab = new GameObject(Path.GetFileNameWithoutExtension(name));
            foreach (var component in components)
                prefab.AddComponent(Type.GetType(component, true));
            return prefab as T;
        }
    }
}
