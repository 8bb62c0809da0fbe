// Stand-ins for the game, Unity, BepInEx and Jotunn, which these machines lack and NuGet does not serve.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BepInEx.Configuration;

namespace UnityEngine
{
    public class AssetBundle
    {
        private Stream source;
        public long Length => source.Length;
        public static AssetBundle LoadFromStream(Stream stream) => new AssetBundle { source = stream };
    }
}

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute
    {
        public string GUID { get; } = guid;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependency(string guid) : Attribute
    {
    }

    public abstract class BaseUnityPlugin
    {
        /// <summary>
        /// One new ConfigFile per access; BepInEx keeps a single one per plugin.
        /// </summary>
        public ConfigFile Config => new ConfigFile(GetType().GetCustomAttribute<BepInPlugin>().GUID + ".cfg");
    }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile(string path)
    {
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            // Writes only when the file is missing and throws on an absent key; BepInEx adds the
            // key instead.
            if (!File.Exists(path))
            {
                File.WriteAllText(path, $"[{section}]\n## {description}\n{key} = {defaultValue}\n");
            }
            var value = File.ReadLines(path).Select(l => l.Split('=')).First(p => p[0].Trim() == key)[1].Trim();
            return new ConfigEntry<T> { Value = (T)Convert.ChangeType(value, typeof(T)) };
        }
    }
}

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }

    public static class Logger
    {
        public static void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace Jotunn.Managers
{
    public static class PrefabManager
    {
        /// <summary>
        /// A field here, an event in Jotunn.
        /// </summary>
        public static Action OnVanillaPrefabsAvailable;
    }
}

namespace Jotunn.Utils
{
    public enum CompatibilityLevel { EveryoneMustHaveMod }
    public enum VersionStrictness { Minor }

    public class NetworkCompatibility(CompatibilityLevel level, VersionStrictness strictness) : Attribute
    {
    }
}

namespace Jotunn.Configs
{
    internal class Empty { }
}

namespace Jotunn.Entities
{
    internal class Empty { }
}

public class TeleportWorld
{
    private float m_activationRange;
    private void Awake() { }
}
