/*
 * Adds an item effect overload between two points that carries an item type id and a count.
 */
using UnityEngine;

public interface IGetItemEffectMgr : IBaseEffectMgr
{
    void playEffect(Vector3 from, Vector3 to, int typeId, int num);
}
