/*
 * After the game's power-up list handles a newly applied power-up, merges icons that share a
 * power-up name into one. Each pass walks the list's children in order and keeps the first icon it
 * sees for each name, giving that icon a PowerupCounter. It destroys every later icon with the
 * same name and adds one to the kept icon's counter for each.
 */
using BepInEx;
using HarmonyLib;
using TMPro;
using UnityEngine;
using flanne.UI;
using System.Collections.Generic;
using System.Linq;
using flanne;

namespace CompactPowerups
{
    class PowerupListUIPatch
    {
        [HarmonyPostfix]
        [HarmonyPatch(typeof(PowerupListUI), nameof(PowerupListUI.OnPowerupApplied))]
        private static void OnPowerupAppliedPostfix(PowerupListUI __instance, object sender, object args)
        {
            // Rebuilt on every pass; running totals live in the kept icons' counters, not here.
            Dictionary<string, Transform> powerupMap = new Dictionary<string, Transform>();

            // Children are copied into a list first because duplicates are detached during the
            // loop, which would shift the live child enumeration.
            foreach (Transform child in __instance.transform.Cast<Transform>().ToList())
            {
                var icon = child.GetComponent<PowerupIcon>();
                if (icon is not null)
                {
                    if (powerupMap.ContainsKey(icon.data.name))
                    {
                        // Destroy is deferred to frame end, so the duplicate is detached first, or
                        // a later pass in the same frame would count it again.
                        child.SetParent(null);
                        GameObject.Destroy(child.gameObject);
                        var counter = powerupMap[icon.data.name].gameObject.GetComponent<PowerupCounter>();
                        counter.updateCount(counter.getCount() + 1);
                    }
                    else
                    {
                        powerupMap.Add(icon.data.name, child);
                        // A kept icon from an earlier pass already has a counter holding its
                        // total, so that counter is neither replaced nor reset.
                        if (child.gameObject.GetComponent<PowerupCounter>() is null)
                        {
                            child.gameObject.AddComponent<PowerupCounter>();
                        }
                    }
                }
            }
        }
    }
}
