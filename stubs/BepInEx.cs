// Stand-in for the BepInEx 5 mod loader: only what the plug-in calls. The config file does the real
// work: BepInEx/config/<GUID>.cfg under the current (game) folder.
using System;
using System.IO;
using IniParser;
using IniParser.Model;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public readonly string GUID;

        public BepInPlugin(string guid, string name, string version) { GUID = guid; }
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource();
        protected Configuration.ConfigFile Config;

        protected BaseUnityPlugin()
        {
            var plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Config = new Configuration.ConfigFile(Path.Combine("BepInEx", "config", plugin.GUID + ".cfg"));
        }
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
}

namespace BepInEx.Configuration
{
    public class ConfigEntry<T>
    {
        public T Value;
    }

    public class ConfigFile
    {
        readonly string path;
        readonly FileIniDataParser parser = new FileIniDataParser();
        readonly IniData data;

        public ConfigFile(string path)
        {
            this.path = path;
            data = File.Exists(path) ? parser.ReadFile(path) : new IniData();
        }

        // Returns what the file holds for key under [section]; a missing key is written first,
        // with its default and description.
        public ConfigEntry<T> Bind<T>(string section, string key, T defaultValue, string description)
        {
            data.Sections.AddSection(section);
            var keys = data[section];
            if (!keys.ContainsKey(key))
            {
                keys.AddKey(key, defaultValue.ToString());
                keys.GetKeyData(key).Comments.Add(" " + description);
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                parser.WriteFile(path, data);
            }
            return new ConfigEntry<T> { Value = (T)Convert.ChangeType(keys[key], typeof(T)) };
        }
    }
}
