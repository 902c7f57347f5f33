// The host's part: loads both plugins as BepInEx does, raises the registrations as the game's
// start does, then prints what was registered and each bed's checks in a bad world.
using System;
using System.Linq;
using System.Reflection;
using BepInEx;
using JotunnLib.Managers;
using UnityEngine;

foreach (var plugin in new[] { typeof(Mod.Mod), typeof(Materials.Mod) })
{
    new GameObject("BepInEx_Manager").AddComponent(plugin);
    var info = plugin.GetCustomAttribute<BepInPlugin>();
    Console.WriteLine($"Loaded {info.Name} {info.Version}");
}

PrefabManager.Instance.RaisePrefabRegister();
PieceManager.Instance.RaisePieceRegister();
ObjectManager.Instance.RaiseObjectRegister();

Console.WriteLine("Prefabs: " + string.Join(", ", PrefabManager.Instance.Prefabs.Keys));
foreach (var table in PieceManager.Instance.PieceTables)
    Console.WriteLine($"{table.Key} pieces: " + string.Join(", ", table.Value.Select(p => p.name)));
Console.WriteLine("Items: " + string.Join(", ", ObjectManager.Instance.Items.Select(i => i.name)));
foreach (var recipe in ObjectManager.Instance.Recipes)
    Console.WriteLine($"{recipe.Name}: {recipe.Item} from "
        + string.Join(", ", recipe.Requirements.Select(r => $"{r.Amount} {r.Item}"))
        + $" at {recipe.CraftingStation}, repaired at {recipe.RepairStation}");

Console.WriteLine("Beds when exposed, without fire and wet:");
foreach (var prefab in PrefabManager.Instance.Prefabs.Values)
{
    Bed bed = prefab.GetComponent<Bed>();
    if (bed != null)
        Console.WriteLine($"  {prefab.name}: exposure {bed.CheckExposure()}, fire {bed.CheckFire()}, wet {bed.CheckWet()}");
}
