/*
 * Energy effect contract: appear plays between two points, and disappear takes the seat it applies
 * to.
 */
using UnityEngine;

public interface IEnergyEffectMgr : IBaseEffectMgr
{
    void appear(UnityEngine.Vector3 from, UnityEngine.Vector3 to);
    void disappear(ISeatInfo seatInfo);
}
