/*
 * Marks a pooled object, keeps its starting scale for Reset, and can hide the object after a delay
 * and hand it back to the pool manager.
 */
using UnityEngine;
using ValbeRo;
using Beebyte.Obfuscator;

namespace ValbeRo
{
    public class PoolItem : MonoBehaviour
    {
        public Vector3 initLocalScale;
        public string poolName { get; set; }
        /// <summary>
        /// Any pending hide is cancelled first, and a delay of zero or less leaves no hide
        /// scheduled.
        /// </summary>
        public void initDelayHide(float hideDelay)
        {
            if (IsInvoking())
                CancelInvoke();

            if (hideDelay > 0)
            {
                Invoke("OnRecycle", hideDelay);
            }
        }

        public void Reset()
        {
            transform.localScale = initLocalScale;
        }
        [SkipRename]
        private void OnRecycle()
        {
            CancelInvoke();

            gameObject.SetActive(false);

            MonoManagerBase<PoolManager, IPoolManager>.instance.recycle(this, 0);
        }
    }
}
