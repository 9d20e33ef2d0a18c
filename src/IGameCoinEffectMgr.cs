/*
 * Adds a coin effect overload between two points that also carries score and gun level.
 */
using UnityEngine;

public interface IGameCoinEffectMgr : IBaseEffectMgr
{
	void playEffect(Vector3 from, Vector3 to, int score, int gunLevel, string prefab);
}
