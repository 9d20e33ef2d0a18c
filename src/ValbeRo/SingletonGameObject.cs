/*
 * Returns the scene GameObject with the given name, or with "SingletonObject" when
 * StringTools.IsNullOrEmpty holds for the name, and creates a new one under that name when the
 * object GameObject.Find returns fails the IsNullOrDestroyed check.
 */
using UnityEngine;

namespace ValbeRo
{
    class SingletonGameObject
    {
        public static GameObject getObject(string name = "")
        {
            string gameObjName;
            GameObject obj;
            if (StringTools.IsNullOrEmpty(name))
            {
                gameObjName = "SingletonObject";
            }
            else
            {
                gameObjName = name;
            }

            obj = GameObject.Find(gameObjName);
            if (obj.IsNullOrDestroyed())
            {
                obj = new GameObject(gameObjName);
            }
            return obj;
        }
    }
}
