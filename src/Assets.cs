using System.Reflection;
using UnityEngine;
namespace ModelReplacement
{
    public static class Assets
    {
        public static string mainAssetBundleName = "ValranexBundle";
        public static AssetBundle MainAssetBundle = null;
        /// <summary>
        /// Embedded resource names use the assembly name with spaces replaced by underscores, e.g.
        /// "Valranex Suit" becomes "Valranex_Suit".
        /// </summary>
        private static string GetAssemblyName() => Assembly.GetExecutingAssembly().GetName().Name.Replace(" ", "_");
        public static void PopulateAssets()
        {
            // Loads only once; later calls keep the existing bundle.
            if (MainAssetBundle == null)
            {
                System.Console.WriteLine(GetAssemblyName() + "." + mainAssetBundleName);
                using (var assetStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(GetAssemblyName() + "." + mainAssetBundleName))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }
        }
    }
}
