/*
 * GameObject pool contract: get objects by component type or by path, with capacity defaulting to
 * 20; recycle objects or pool items, with a float t defaulting to 0; and release named pools.
 */
using UnityEngine;

namespace ValbeRo {
	public interface IPoolManager {
        GameObject getGameObject<T>(string name, uint capacity = 20) where T : MonoBehaviour;
		GameObject getGameObject(string path, uint capacity = 20);

		void recycle(GameObject obj, float t = 0);
		void recycle(ValbeRo.PoolItem item, float t = 0);

		void releasePool(string name);
	}
}
