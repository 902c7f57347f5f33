/*
 * Loads a Unity asset bundle that is embedded in this assembly as a manifest resource.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Shared
{
    internal class AssetBundleHelper
    {
        public static AssetBundle GetAssetBundleFromResources(string filename)
        {
            var execAssembly = Assembly.GetExecutingAssembly();

            // Single throws unless exactly one resource name ends with filename, so a suffix
            // shared by two resources fails.
            var resourceName = execAssembly.GetManifestResourceNames().Single(str => str.EndsWith(filename));

            using (var stream = execAssembly.GetManifestResourceStream(resourceName))
            {
                return AssetBundle.LoadFromStream(stream);
            }
        }
    }
}
