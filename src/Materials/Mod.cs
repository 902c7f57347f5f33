/*
 * Adds a craftable camping-kit item by hooking two JotunnLib registration events in Awake. The
 * prefab handler loads the prefab from an embedded asset bundle and registers it under the name
 * "CampingKit". The object handler then registers an item and a workbench recipe that refer to
 * that same name, so the three strings must stay in step.
 */
using BepInEx;
using System;
using JotunnLib.Managers;
using JotunnLib.Entities;
using UnityEngine;
using HarmonyLib;
using Shared;

namespace Materials
{
    [BepInPlugin(modGUID, modName, modVersion)]
    [BepInDependency("com.bepinex.plugins.jotunnlib")]
    public class Mod : BaseUnityPlugin
    {
        private const string modGUID = "DraroNex.CampingKitMaterial";
        private const string modName = "CampingKit_GypsyVikingAdd-In";
        private const string modVersion = "1.0.0";
        private void Awake()
        {
            PrefabManager.Instance.PrefabRegister += RegisterPrefabs;
            ObjectManager.Instance.ObjectRegister += InitObjects;
            
        }


        private void RegisterPrefabs(object sender, EventArgs e)
        {
            AssetBundle bundle = AssetBundleHelper.GetAssetBundleFromResources("campingkit");
            GameObject CampingKit = bundle.LoadAsset<GameObject>("Assets/CustomItems/GypsyViking/CampingKit.prefab");
            ItemDrop item = CampingKit.GetComponent<ItemDrop>();
            // Looks up PrefabManager's RegisterPrefab overload that takes exactly a GameObject and
            // a string, then invokes it on the singleton with the loaded prefab and its
            // registration name.
            AccessTools.Method(typeof(JotunnLib.Managers.PrefabManager), 
                                "RegisterPrefab", 
                                  new Type[] { typeof(GameObject), 
                                            typeof(string) }
                                    ).Invoke(PrefabManager.Instance, new object[] { CampingKit, "CampingKit" });
        }

        private void InitObjects(object sender, EventArgs e)
        {
            ObjectManager.Instance.RegisterItem("CampingKit");

            // Crafting and repair both use the workbench, and one kit costs 12 deer hide, 18 wood
            // and 15 leather scraps.
            ObjectManager.Instance.RegisterRecipe(new RecipeConfig
            {
                Name = "Recipe_CampingKit",
                Item = "CampingKit",
                CraftingStation = "piece_workbench",
                RepairStation = "piece_workbench",
                Requirements = new PieceRequirementConfig[]{
                    new PieceRequirementConfig { Item = "DeerHide", Amount = 12 },
                    new PieceRequirementConfig { Item = "Wood", Amount = 18 },
                    new PieceRequirementConfig { Item = "LeatherScraps", Amount = 15 }
                }
            });

        }
    }
}
