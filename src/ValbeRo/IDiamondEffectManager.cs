/*
 * Plays an effect for num items, from one point to another, using the named prefab.
 */
using UnityEngine;
using DG.Tweening;
using LitJson;

namespace ValbeRo
{
    public interface IDiamondEffectManager
    {
        void PlayEffect(Vector3 from, Vector3 to, uint num, string prefab);
    }
}
