/*
 * Loads an asset bundle from the plugin DLL's folder when the plugin starts. Only if that works
 * does it register five suit names with ModelReplacementAPI, each tied to a body-replacement
 * class. Each of those classes returns a prefab looked up by name in the bundle that Outfits holds
 * in a static field. Load must succeed before any Get call, because Get uses Bundle directly.
 */
using System.IO;
using System.Reflection;
using BepInEx;
using ModelReplacement;
using UnityEngine;

namespace LethalChristmas
{
    [BepInPlugin("dalroren.itsaverylethalchristmas", "Its A Very Lethal Christmas", "1.0.0")]
    [BepInDependency("meow.ModelReplacementAPI")]
    public class Plugin : BaseUnityPlugin
    {
        void Awake()
        {
            // When the bundle is missing, no suit is registered, so none points at an outfit whose
            // model lookup needs the bundle.
            if (!Outfits.Load())
            {
                Logger.LogError("Could not load the outfit bundle 'lethalchristmas3d' next to the plugin DLL.");
                return;
            }

            ModelReplacementAPI.RegisterSuitModelReplacement("Lethal Santa", typeof(SantaOutfit));
            ModelReplacementAPI.RegisterSuitModelReplacement("Lethal Reindeer", typeof(ReindeerOutfit));
            ModelReplacementAPI.RegisterSuitModelReplacement("Lethal Snowman", typeof(SnowmanOutfit));
            ModelReplacementAPI.RegisterSuitModelReplacement("Lethal Gingerbread", typeof(GingerbreadOutfit));
            ModelReplacementAPI.RegisterSuitModelReplacement("Lethal Candy Cane", typeof(CandyCaneOutfit));

            Logger.LogInfo("Its A Very Lethal Christmas: 3D outfits registered for 5 suits");
        }
    }

    internal static class Outfits
    {
        public static AssetBundle Bundle;

        public static bool Load()
        {
            // Later calls reuse the bundle that is already loaded.
            if (Bundle != null) return true;
            // The path is built from the executing assembly's location, so the file is looked for
            // beside the DLL and not in the working directory.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string path = Path.Combine(dir, "lethalchristmas3d");
            // If the file is absent, Bundle stays null and Load returns false.
            if (File.Exists(path)) Bundle = AssetBundle.LoadFromFile(path);
            return Bundle != null;
        }

        public static GameObject Get(string name)
        {
            // A name with no matching GameObject in the bundle gives null.
            return Bundle.LoadAsset<GameObject>(name);
        }
    }

    public class SantaOutfit : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            return Outfits.Get("Santa3D");
        }
    }

    public class ReindeerOutfit : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            return Outfits.Get("Reindeer3D");
        }
    }

    public class SnowmanOutfit : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            return Outfits.Get("Snowman3D");
        }
    }

    public class GingerbreadOutfit : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            return Outfits.Get("Gingerbread3D");
        }
    }

    public class CandyCaneOutfit : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            // Like the other outfits, this depends on Outfits.Load having succeeded in Awake.
            return Outfits.Get("CandyCane3D");
        }
    }
}
