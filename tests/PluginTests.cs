/*
 * Checks what the two plugins register in the shared singleton managers and how their beds answer
 * their checks. The static constructor starts both plugins and raises the registrations once, so
 * every test reads the same dictionaries and lists, and the bed test changes fields on the
 * registered prefabs' own beds.
 */
using System.Linq;
using JotunnLib.Managers;
using UnityEngine;
using Xunit;

public class PluginTests
{
    // The managers are singletons and Harmony patches the process: start each plugin once, as the
    // example does, and raise the registrations once.
    static PluginTests()
    {
        new GameObject("BepInEx_Manager").AddComponent(typeof(Mod.Mod));
        new GameObject("BepInEx_Manager").AddComponent(typeof(Materials.Mod));
        PrefabManager.Instance.RaisePrefabRegister();
        PieceManager.Instance.RaisePieceRegister();
        ObjectManager.Instance.RaiseObjectRegister();
    }

    /// <summary>
    /// Sets all three world fields to one value on the registered prefab's shared bed, so each call
    /// overwrites what an earlier one set.
    /// </summary>
    private static Bed BedOf(string prefabName, bool good)
    {
        Bed bed = PrefabManager.Instance.Prefabs[prefabName].GetComponent<Bed>();
        bed.sheltered = bed.nearFire = bed.dry = good;
        return bed;
    }

    private static bool PassesAll(Bed bed)
    {
        return bed.CheckExposure() && bed.CheckFire() && bed.CheckWet();
    }

    [Fact]
    public void GypsyVikingsRegistersThreeBedPiecesOnTheHammer()
    {
        var names = new[] { "piece_CampSite", "piece_LargeTent", "piece_SmallTent" };
        Assert.All(names, n => Assert.Equal(n, PrefabManager.Instance.Prefabs[n].name));
        // The comparison is ordered, so the hammer table must hold the pieces in this registration
        // order.
        Assert.Equal(names, PieceManager.Instance.PieceTables["Hammer"].Select(p => p.name));
    }

    [Fact]
    public void CampingKitRegistersItsItemAndRecipe()
    {
        GameObject kit = PrefabManager.Instance.Prefabs["CampingKit"];
        Assert.NotNull(kit.GetComponent<ItemDrop>());
        // Assert.Single also requires the kit to be the only item that either plugin registers.
        Assert.Same(kit, Assert.Single(ObjectManager.Instance.Items));
        var recipe = Assert.Single(ObjectManager.Instance.Recipes);
        Assert.Equal(("Recipe_CampingKit", "CampingKit", "piece_workbench", "piece_workbench"),
            (recipe.Name, recipe.Item, recipe.CraftingStation, recipe.RepairStation));
        Assert.Equal(new[] { "12 DeerHide", "18 Wood", "15 LeatherScraps" },
            recipe.Requirements.Select(r => $"{r.Amount} {r.Item}"));
    }

    [Fact]
    public void CampsiteAndSmallTentBedsIgnoreTheWorldWhileOtherBedsCheckIt()
    {
        Assert.True(PassesAll(BedOf("piece_CampSite", false)));
        Assert.True(PassesAll(BedOf("piece_SmallTent", false)));
        Bed largeTent = BedOf("piece_LargeTent", false);
        // With every field false, the large tent fails each check, so its answers follow the
        // world.
        Assert.False(largeTent.CheckExposure() || largeTent.CheckFire() || largeTent.CheckWet());
        Assert.True(PassesAll(BedOf("piece_LargeTent", true)));

        // A new Bed has all fields false, and its name differs from the prefab's in case and by a
        // (Clone) suffix, yet it is expected to pass like the small tent.
        var clone = (Bed)new GameObject("PIECE_SMALLTENT(Clone)").AddComponent(typeof(Bed));
        Assert.True(PassesAll(clone));
    }
}
