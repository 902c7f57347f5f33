// Stand-in for the game's own types, which are not rebuilt. A bed's checks read plain state that
// the host sets for the world around it. NoInlining keeps callers going through Harmony's patches.
using System.Runtime.CompilerServices;
using UnityEngine;

public class Bed : MonoBehaviour
{
    public bool sheltered;
    public bool nearFire;
    public bool dry;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CheckExposure()
    {
        return sheltered;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CheckFire()
    {
        return nearFire;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool CheckWet()
    {
        return dry;
    }
}

public class ItemDrop : MonoBehaviour
{
}
