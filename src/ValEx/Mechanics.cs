/*
 * Lets the wooden portal teleport range be set from config: Awake binds the integer setting, then
 * applies this assembly's Harmony patches, so the prefix below overwrites each portal's activation
 * range as it wakes. Once vanilla prefabs are available, the plugin adds one to the shared module
 * count.
 */
using BepInEx;
using BepInEx.Configuration;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;
using Jotunn.Utils;
using Shared;
using UnityEngine;

namespace ValEx
{
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [BepInDependency("TorraVex.ValEx")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Minor)]
    public class Mechanics : BaseUnityPlugin
    {
        public const string PluginGUID = "TorraVex.ValExMechanics";
        public const string PluginName = "ValheimExpanded: + Mechanics Module";
        public const string PluginVersion = "0.5.2";
        public static ConfigEntry<int> CE_TeleRange;

        void Awake()
        {
            // The default is 5; the prefix reads this entry whenever a portal wakes, so it must
            // exist before any portal does.
            CE_TeleRange = API.New.ConfigBind<int>("-1_Mechanics", "Teleport Range of Wooden Portals, in meters", 5, "Setting", true, false, "");
            Content.Patch_PortalRange();

            PrefabManager.OnVanillaPrefabsAvailable += CountModule;
        }
        void CountModule()
        {
            Core.ModuleCount++;
            // Unsubscribing keeps the count from rising again if the event fires twice.
            PrefabManager.OnVanillaPrefabsAvailable -= CountModule;
        }
        public static readonly Harmony patch_PortalRange = new Harmony("TorraVex.ValEx.TeleportRangeFix");
        static class Content
        {
            public static void Patch_PortalRange()
            {
                patch_PortalRange.PatchAll();
            }
        }
        [HarmonyPatch(typeof(TeleportWorld), "Awake")]
        class TeleportRangeFix
        {
            /// <summary>
            /// Harmony injects the private m_activationRange field by reference through the
            /// triple-underscore parameter; the int setting widens to float, so 5 becomes 5.0.
            /// </summary>
            static void Prefix(ref float ___m_activationRange)
            {
                ___m_activationRange = CE_TeleRange.Value;
                Jotunn.Logger.LogInfo("Current Portal Range:  " + ___m_activationRange.ToString());
            }
        }
    }
}
