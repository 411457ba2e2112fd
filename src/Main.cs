/*
 * A BepInEx plugin that binds three keybind settings in the "Toggles" config section when it is
 * constructed, then applies every Harmony patch in its own assembly when Unity calls Start. The
 * config entries are static, so patch code can read the current key names without holding a plugin
 * instance.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using System.IO;
using System.Reflection;

namespace Freefly
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    
    public class Main : BaseUnityPlugin
    {
        internal readonly BepInEx.Logging.ManualLogSource log;
        internal readonly Harmony harmony;
        internal readonly Assembly assembly;
        public readonly string modFolder;

        public const string MODNAME = "Freefly";
        public const string AUTHOR = "Quillon";
        /// <summary>
        /// Gives "Quillon_Freefly"; it serves as both the plugin id and the Harmony instance id.
        /// </summary>
        public const string GUID = AUTHOR + "_" + MODNAME;
        public const string VERSION = "1.0.0.0";

        public static ConfigEntry<string> configFreeflyToggle;

        public static ConfigEntry<string> configSmoothnessIncreaseToggle;

        public static ConfigEntry<string> configSmoothnessDecreaseToggle;

        // Constructor
        public Main()
        {
            log = Logger;
            harmony = new Harmony(GUID);
            assembly = Assembly.GetExecutingAssembly();
            modFolder = Path.GetDirectoryName(assembly.Location);
            // Bind returns the value already stored in the config file if one exists, otherwise
            // the default; patch code lowercases these strings before using them as Unity key
            // names.
            configFreeflyToggle = Config.Bind(
                "Toggles", 
                Main.MODNAME,
                "F10",
                "Keybind to toggle Freefly | Keys available here https://docs.unity3d.com/Manual/class-InputManager.html"
            );
            configSmoothnessIncreaseToggle = Config.Bind(
                "Toggles",
                "Increase Smoothness",
                "PAGE UP",
                "Keybind to increase camera smoothness"
            );
            configSmoothnessDecreaseToggle = Config.Bind(
                "Toggles",
                "Decrease Smoothness",
                "PAGE DOWN",
                "Keybind to decrease camera smoothness"
            );
        }

        public void Start()
        {
            // PatchAll scans this assembly for HarmonyPatch attributes, which is how the
            // Player.Update prefix gets installed.
            harmony.PatchAll(assembly);
        }
    }
}
