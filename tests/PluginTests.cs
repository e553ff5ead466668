/*
 * Checks that starting the plugin registers five suits, each giving its own model from the bundle,
 * and that no suit is registered when the bundle file is missing.
 */
using System.IO;
using ModelReplacement;
using UnityEngine;
using Xunit;

namespace LethalChristmas.Tests
{
    public class PluginTests
    {
        [Fact]
        public void EachSuitGetsItsOwnModel()
        {
            new GameObject("Plugin").AddComponent(typeof(Plugin));
            foreach (var (suit, model) in new[] { ("Lethal Santa", "Santa3D"), ("Lethal Reindeer", "Reindeer3D"), ("Lethal Snowman", "Snowman3D"), ("Lethal Gingerbread", "Gingerbread3D"), ("Lethal Candy Cane", "CandyCane3D") })
            {
                Assert.Equal(model, ModelReplacementAPI.PutOnSuit(new GameObject("Player"), suit).replacementModel.name);
            }
        }

        [Fact]
        public void NoSuitIsRegisteredWithoutTheBundle()
        {
            Outfits.Bundle = null;
            // Shared static state is reset first, so suits registered by the other test cannot
            // carry over into this assertion.
            ModelReplacementAPI.Suits.Clear();
            string path = Path.Combine(Path.GetDirectoryName(typeof(Plugin).Assembly.Location), "lethalchristmas3d");
            // The file is moved aside rather than deleted, and the finally block restores it even
            // if the plugin throws, so other tests still find it.
            File.Move(path, path + ".away");
            try
            {
                new GameObject("Plugin").AddComponent(typeof(Plugin));
            }
            finally
            {
                File.Move(path + ".away", path);
            }
            Assert.Empty(ModelReplacementAPI.Suits);
        }
    }
}
