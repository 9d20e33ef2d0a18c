/*
 * Base effect contract with two overloads: one plays from a position keyed by uin and score, the
 * other plays between two points, each with a prefab name.
 */
using UnityEngine;

public interface IBaseEffectMgr
{
	void playEffect(Vector3 from, uint uin, int score, string prefab);
    void playEffect(Vector3 from, Vector3 to, string prefab);
}
