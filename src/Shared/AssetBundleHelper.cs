using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Shared
{
    internal class AssetBundleHelper
    {
        // Find an AssetBundle in Resources. Must have Build Action set to Embedded Resource
        public static AssetBundle GetAssetBundleFromResources(string fileName)
        {
            var execAssembly = Assembly.GetExecutingAssembly();

            // Single throws when no resource name ends with fileName, or when more than one does.
            var resourceName = execAssembly.GetManifestResourceNames()
                .Single(str => str.EndsWith(fileName));

            // The stream stays open: the bundle reads from it until it is unloaded.
            var stream = execAssembly.GetManifestResourceStream(resourceName);
            return AssetBundle.LoadFromStream(stream);
        }
    }
}
