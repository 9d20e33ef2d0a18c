/*
 * Coin and gold fly effects. The overloads add a start point and then an end point, and count
 * defaults to 0.
 */
using UnityEngine;
using DG.Tweening;
using QWData;
using LitJson;

namespace ValbeRo
{ 
    public interface ICoinEffectManager
    {
        void PlayCoin(int count = 0);
        void PlayCoin(Vector3 from, int count = 0);
        void PlayCoin(Vector3 from, Vector3 to, int count = 0);
        void PlayGold(int count = 0);
    }
}
