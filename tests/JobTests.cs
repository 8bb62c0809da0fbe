/*
 * Checks two behaviours. One expects the named embedded bundle to give a 3-byte stream and an
 * unknown name to throw. The other wakes Core before Mechanics, so Core.Instance exists for config
 * binding, then fires the vanilla-prefabs callback and expects one module, a cleared callback and
 * a portal range of 12 taken from the config.
 */
using System;
using System.IO;
using HarmonyLib;
using Jotunn.Managers;
using Shared;
using ValEx;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        [Fact]
        public void AssetBundleIsTheNamedResource()
        {
            Assert.Equal(3, AssetBundleHelper.GetAssetBundleFromResources("ui.bundle").Length);
            Assert.Throws<InvalidOperationException>(() => AssetBundleHelper.GetAssetBundleFromResources("none.bundle"));
        }

        [Fact]
        public void PortalRangeAndModuleCount()
        {
            // Written first so the stub's Bind reads 12 rather than writing its own default.
            File.WriteAllText("TorraVex.ValEx.cfg", "[-1_Mechanics]\nTeleport Range of Wooden Portals, in meters = 12\n");
            Traverse.Create(new Core()).Method("Awake").GetValue();
            Traverse.Create(new Mechanics()).Method("Awake").GetValue();
            PrefabManager.OnVanillaPrefabsAvailable();
            Assert.Equal(1, Core.ModuleCount);
            Assert.Null(PrefabManager.OnVanillaPrefabsAvailable);
            var portal = Traverse.Create(new TeleportWorld());
            portal.Method("Awake").GetValue();
            Assert.Equal(12f, portal.Field("m_activationRange").GetValue<float>());
        }
    }
}
