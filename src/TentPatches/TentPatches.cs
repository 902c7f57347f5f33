/*
 * Harmony prefixes on the Bed exposure, fire and wet checks that short-circuit them for beds whose
 * object name contains "campsite" or "smalltent". Each prefix lowercases the name before matching,
 * so a spawned instance named, for example, "piece_CampSite(Clone)" becomes
 * "piece_campsite(clone)" and still matches.
 */
using HarmonyLib;

namespace TentPatches
{
    /// <summary>
    /// Patch to prevent campsite items from being affected by wet, cold or fire.
    /// </summary>
    [HarmonyPatch(typeof(Bed), "CheckExposure")]
    public static class Campsite_Bed_Patch
    {
        
        /// <summary>
        /// Setting __result to true and returning false makes Harmony skip the original check and
        /// report it as passed; returning true lets the original method run for every other bed.
        /// </summary>
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if (__instance.gameObject.name.ToLower().Contains("campsite"))
            {           
                __result = true;
                return false;
            }

            return true;
        }
    }
    /// <summary>
    /// Fire-check shortcut for campsite names, built the same way as the exposure prefix.
    /// </summary>
    [HarmonyPatch(typeof(Bed), "CheckFire")]
    public static class Campsite_Fire_Patch
    {
        
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if(__instance.gameObject.name.ToLower().Contains("campsite"))
            {
                __result = true;
                return false;
            }

            return true;
        }
        
    }

    /// <summary>
    /// Wet-check shortcut for campsite names, built the same way as the exposure prefix.
    /// </summary>
    [HarmonyPatch(typeof(Bed), "CheckWet")]
    public static class Campsite_Wet_Patch
    {
        
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if (__instance.gameObject.name.ToLower().Contains("campsite"))
            {
                __result = true;
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// Same shortcut for smalltent names; both prefixes target CheckExposure, and a bed whose name
    /// matches neither string runs the original.
    /// </summary>
    [HarmonyPatch(typeof(Bed), "CheckExposure")]
    public static class SmallTent_Bed_Patch
    {
        
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if (__instance.gameObject.name.ToLower().Contains("smalltent"))
            {
                __result = true;
                return false;
            }

            return true;
        }
    }

    [HarmonyPatch(typeof(Bed), "CheckFire")]
    public static class SmallTent_Fire_Patch
    {
        
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if (__instance.gameObject.name.ToLower().Contains("smalltent"))
            {
                __result = true;
                return false;
            }

            return true;
        }
    }

    [HarmonyPatch(typeof(Bed), "CheckWet")]
    public static class SmallTent_Wet_Patch
    {
        
        static bool Prefix(Bed __instance, ref bool __result)
        {
            if (__instance.gameObject.name.ToLower().Contains("smalltent"))
            {
                __result = true;
                return false;
            }

            return true;
        }
    }


}
