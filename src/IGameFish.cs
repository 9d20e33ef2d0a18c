/*
 * Defines fish categories and the contract each fish meets: it is initialized from DataFish and
 * identified by id. It is caught by a gun or a torpedo, or has items caught from it. It also
 * exposes position, lock point and colliders, and lets its animator be switched on or off.
 */
using UnityEngine;

/// <summary>
/// Values are explicit, and None at zero is the default of an unset field.
/// </summary>
public enum FishType
{
    None = 0,
    Normal = 1,
    Group = 2,
    TypeBomb = 3,
    FreezenBomb = 4,
    Card = 5,
    Fullscreen = 6,
    Chest = 7,
}

public interface IGameFish
{
    QWData.DataFish data { get; }
    uint id { get; }
    FishType fishType
    {
        get;
        set;
    }
    void init(QWData.DataFish data);
    bool isDead { get; }
    /// <summary>
    /// onCatch and onCatchByTorpedo take the same arguments and differ only by how the catch was
    /// made.
    /// </summary>
    void onCatch(uint uin, uint score,int gunLevel);
    void onCatchByTorpedo(uint uin, uint score, int gunLevel);
    void onItemCatched(uint uin, int itemTypeId, int num);
    Vector3 position { get;}
    GameFish FishObj { get; }
    void EnableAnmator(bool flag);
    Vector3 lockPoint { get; }
    Collider2D[] Colliders { get; }
}
