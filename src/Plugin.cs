/*
 * Registers a BepInEx plugin that, on startup, stores its logger for shared use and applies the
 * Harmony patches declared on PowerupListUIPatch, so duplicate power-up icons get merged once the
 * game loads.
 */
using BepInEx;
using BepInEx.Configuration;
using UnityEngine;
using HarmonyLib;

namespace CompactPowerups
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "CompactPowerups";
        public const string PLUGIN_NAME = "CompactPowerups";
        public const string PLUGIN_VERSION = "1.0.1";
    }

    [BepInPlugin(PluginInfo.PLUGIN_GUID, PluginInfo.PLUGIN_NAME, PluginInfo.PLUGIN_VERSION)]
    public class Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Set in Awake, so it is null until that has run.
        /// </summary>
        internal static BepInEx.Logging.ManualLogSource Log;

        private void Awake()
        {
            Log = Logger;
            // A patching failure is logged instead of thrown, so the plugin still reports itself
            // loaded even when no patch is in effect.
            try
            {
                Harmony.CreateAndPatchAll(typeof(PowerupListUIPatch));
            }
            catch (System.Exception ex)
            {
                Log.LogError(ex.GetType() + " " + ex.Message);
            }

            Logger.LogInfo($"Plugin {PluginInfo.PLUGIN_GUID} is loaded!");
        }
    }
}
