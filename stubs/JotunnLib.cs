// Small working replacement for JotunnLib, which no registry serves: its managers keep what the
// plugins register. Each Raise method stands for the game's start raising that registration.
using System;
using System.Collections.Generic;
using UnityEngine;
using JotunnLib.Entities;

namespace JotunnLib.Managers
{
    public class PrefabManager
    {
        public static PrefabManager Instance { get; } = new PrefabManager();

        public readonly Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

        public event EventHandler PrefabRegister;

        public void RaisePrefabRegister()
        {
            PrefabRegister?.Invoke(this, EventArgs.Empty);
        }

        public void RegisterPrefab(GameObject prefab, string name)
        {
            prefab.name = name;
            Prefabs.Add(name, prefab);
        }
    }

    public class PieceManager
    {
        public static PieceManager Instance { get; } = new PieceManager();

        public readonly Dictionary<string, List<GameObject>> PieceTables = new Dictionary<string, List<GameObject>>();

        public event EventHandler PieceRegister;

        public void RaisePieceRegister()
        {
            PieceRegister?.Invoke(this, EventArgs.Empty);
        }

        public void RegisterPiece(string pieceTable, string prefabName)
        {
            GameObject prefab = PrefabManager.Instance.Prefabs[prefabName];
            if (!PieceTables.TryGetValue(pieceTable, out var pieces))
                PieceTables[pieceTable] = pieces = new List<GameObject>();
            pieces.Add(prefab);
        }
    }

    public class ObjectManager
    {
        public static ObjectManager Instance { get; } = new ObjectManager();

        public readonly List<GameObject> Items = new List<GameObject>();
        public readonly List<RecipeConfig> Recipes = new List<RecipeConfig>();

        public event EventHandler ObjectRegister;

        public void RaiseObjectRegister()
        {
            ObjectRegister?.Invoke(this, EventArgs.Empty);
        }

        public void RegisterItem(string prefabName)
        {
            Items.Add(PrefabManager.Instance.Prefabs[prefabName]);
        }

        public void RegisterRecipe(RecipeConfig recipe)
        {
            Recipes.Add(recipe);
        }
    }
}

namespace JotunnLib.Entities
{
    public class RecipeConfig
    {
        public string Name;
        public string Item;
        public string CraftingStation;
        public string RepairStation;
        public PieceRequirementConfig[] Requirements;
    }

    public class PieceRequirementConfig
    {
        public string Item;
        public int Amount;
    }
}
