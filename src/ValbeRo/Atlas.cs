/*
 * Holds every object loaded from one resource path and finds sprites in it by name. load fetches
 * the objects through ResourceManager and keeps the array. getSprite searches that array, first
 * for the name with an extension and then for the bare name.
 */
using UnityEngine;

namespace ValbeRo
{
    public class Atlas : IAtlas
    {

        public string path { get { return _path; } }
        string _path;

        UnityEngine.Object[] _dataList;

        public Atlas() { }


        public void clear()
        {
            _dataList = null;
        }



        public bool load(string path)
        {
            if (StringTools.IsNullOrEmpty(path))
                return false;
            _dataList = ManagerBase<ResourceManager, IResourceManager>.instance.getResources(path);
            // The resource is unloaded straight away, but _dataList still holds the objects
            // returned by the previous call.
            ManagerBase<ResourceManager, IResourceManager>.instance.unloadResource(path);

            // If loading fails, _path keeps its previous value.
            if (_dataList.IsNullOrDestroyed())
                return false;

            _path = path;
            return true;
        }

        public Sprite getSprite(string spriteName, string extendName = "png")
        {
            if (_dataList == null)
                return null;

            // For example, ("Coin", "png") gives "coin.png", compared without regard to case.
            string fullName = string.Format("{0}.{1}", spriteName, extendName).ToLower();

            if (_dataList.Length == 0)
                return null;

            if (StringTools.IsNullOrEmpty(spriteName))
                return null;
            // Both passes run from the end of the array, so the last object with a matching name
            // wins. If that object is not a Sprite, the cast returns null and the search does not
            // go on.
            for (int i = _dataList.Length - 1; i >= 0; --i)
            {

                if (_dataList[i].name.ToLower().Equals(fullName))
                    return _dataList[i] as Sprite;
            }
            for (int i = _dataList.Length - 1; i >= 0; --i)
            {
                if (_dataList[i].name.ToLower().Equals(spriteName.ToLower()))
                    return _dataList[i] as Sprite;
            }

            return null;
        }
    }


}
