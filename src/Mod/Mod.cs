/*
 * Registers three buildable pieces, a campsite and two tents, and applies Harmony patches when the
 * plugin wakes. Prefab and piece work waits for JotunnLib's registration events. The prefab
 * handler loads the prefabs from the embedded "campsite" bundle and registers each one under a
 * piece_ name, and the piece handler adds those names to the Hammer's build list.
 */
using BepInEx;
using HarmonyLib;
using JotunnLib.Managers;
using JotunnLib.Entities;
using UnityEngine;
using Shared;
using System;


namespace Mod
{
    [BepInPlugin(modGUID, modName, modVersion)]
    [BepInDependency("com.bepinex.plugins.jotunnlib")]
    public class Mod : BaseUnityPlugin
    {
        private const string modGUID = "DraroNex.GypsyVikings";
        private const string modName = "GypsyVikings";
        private const string modVersion = "1.1.0";
        /// <summary>
        /// Harmony instance keyed by the plugin GUID; PatchAll in Awake applies every class marked
        /// with HarmonyPatch in the calling assembly.
        /// </summary>
        private readonly Harmony harmony = new Harmony(modGUID);

        private void Awake()
        {
            PrefabManager.Instance.PrefabRegister += RegisterPrefabs;
            PieceManager.Instance.PieceRegister += RegisterPieces;
            harmony.PatchAll();
        }

        private void RegisterPrefabs(object sender, EventArgs e)
        {
            AssetBundle bundle = AssetBundleHelper.GetAssetBundleFromResources("campsite");
            GameObject campsite = bundle.LoadAsset<GameObject>("Assets/CustomItems/GypsyViking/CampSite.prefab");
            GameObject largeTent = bundle.LoadAsset<GameObject>("Assets/CustomItems/GypsyViking/LargeTent.prefab");
            GameObject smallTent = bundle.LoadAsset<GameObject>("Assets/CustomItems/GypsyViking/SmallTent.prefab");

            PrefabManager.Instance.RegisterPrefab(campsite, "piece_CampSite");
            PrefabManager.Instance.RegisterPrefab(largeTent, "piece_LargeTent");
            PrefabManager.Instance.RegisterPrefab(smallTent, "piece_SmallTent");
        }

        private void  RegisterPieces(object sender, EventArgs e)
        {
            // Each name here must match one passed to RegisterPrefab in RegisterPrefabs.
            PieceManager.Instance.RegisterPiece("Hammer", "piece_CampSite");
            PieceManager.Instance.RegisterPiece("Hammer", "piece_LargeTent");
            PieceManager.Instance.RegisterPiece("Hammer", "piece_SmallTent");
        }

    }
}
