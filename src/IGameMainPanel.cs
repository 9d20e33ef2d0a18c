/*
 * Exposes the main panel's lottery point as a Vector3.
 */
using UnityEngine;

public interface IGameMainPanel
{
    Vector3 LotteryPoint { get; }
}
