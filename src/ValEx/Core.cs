/*
 * Plugin entry point: Awake stores this object in Instance, which API's config binding reads on
 * every call.
 */
using BepInEx;

namespace ValEx
{
    [BepInPlugin("TorraVex.ValEx", "ValEx", Mechanics.PluginVersion)]
    public class Core : BaseUnityPlugin
    {
        public static int ModuleCount;
        public static Core Instance;

        void Awake()
        {
            Instance = this;
        }
    }
}
