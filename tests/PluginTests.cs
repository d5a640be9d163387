/*
 * Runs the built plug-in against the stub engine and checks what it does. The static constructor
 * loads the plug-in once, with the console captured while it loads. One test compares that
 * captured log. The other applies power-ups to a fresh list and reads back every icon's name with
 * its label text.
 */
using System;
using System.IO;
using System.Linq;
using flanne;
using flanne.UI;
using TMPro;
using UnityEngine;
using Xunit;

namespace CompactPowerups.Tests
{
    public class PluginTests
    {
        private static readonly StringWriter loadLog = new StringWriter();

        // Harmony patches are process-wide, so the loader creates the plug-in once per run.
        static PluginTests()
        {
            new TMP_FontAsset { name = "Lantern" };
            var console = Console.Out;
            // Only the plug-in's load output lands in loadLog, because the console is restored
            // right after, so xUnit's own output stays out of it.
            Console.SetOut(loadLog);
            new GameObject("BepInEx_Manager").AddComponent<Plugin>();
            Console.SetOut(console);
        }

        private static string[] Apply(PowerupListUI list, string name)
        {
            list.OnPowerupApplied(null, new Powerup { name = name });
            UnityEngine.Object.EndFrame();
            // Returns one "name:text" entry per icon in child order. Single throws unless an icon
            // has exactly one child label.
            return list.transform.Cast<Transform>()
                .Select(icon => icon.GetComponent<PowerupIcon>().data.name + ":" +
                    icon.Cast<Transform>().Single().GetComponent<TextMeshProUGUI>().text)
                .ToArray();
        }

        [Fact]
        public void LoadLogsWithoutError()
        {
            Assert.Equal("[Info   :CompactPowerups] Plugin CompactPowerups is loaded!" + Environment.NewLine, loadLog.ToString());
        }

        [Fact]
        public void MergeKeepsFirstIconOfEachNameWithItsCount()
        {
            var list = new GameObject("PowerupList").AddComponent<PowerupListUI>();
            Assert.Equal(new[] { "Haste:" }, Apply(list, "Haste"));
            Assert.Equal(new[] { "Haste:2" }, Apply(list, "Haste"));
            Assert.Equal(new[] { "Haste:2", "Shield:" }, Apply(list, "Shield"));
            // Applied without ending the frame, so the next Apply ends one frame with two Haste
            // additions pending, and the expected count goes from 2 to 4.
            list.OnPowerupApplied(null, new Powerup { name = "Haste" });
            Assert.Equal(new[] { "Haste:4", "Shield:" }, Apply(list, "Haste"));
        }
    }
}
