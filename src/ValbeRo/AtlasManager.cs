/*
 * Creates Atlas objects on request and, when asked, keeps them in a dictionary keyed by path.
 * Later requests for a cached path return the same instance. clear empties every atlas and the
 * cache.
 */
using ValbeRo;

namespace ValbeRo
{
    public class AtlasManager : ManagerBase<AtlasManager, IAtlasManager>, IAtlasManager
    {
        /// <summary>
        /// Holds only the atlases that were loaded with cache set to true.
        /// </summary>
        System.Collections.Generic.Dictionary<string, Atlas> _atlasDict = new System.Collections.Generic.Dictionary<string, Atlas>();

        public override void clear()
        {
            foreach (var a in _atlasDict)
            {
                // Each atlas drops its object array before the dictionary itself is emptied.
                a.Value.clear();
            }
            _atlasDict.Clear();
            base.clear();
        }

        public IAtlas LoadAtlas(string atlasPath, bool cache = false)
        {
            if (StringTools.IsNullOrEmpty(atlasPath))
                return null;
            // A cached atlas is returned whatever the cache argument says.
            Atlas atlas = getCache(atlasPath);
            if (atlas != null)
                return atlas;

            atlas = new Atlas();

            if (!atlas.load(atlasPath))
            {
                atlas.clear();
                return null;
            }
            // Without caching, every call builds and loads a new Atlas for the same path.
            if (cache)
                _atlasDict[atlasPath] = atlas;
            return atlas;
        }

        private Atlas getCache(string path)
        {
            if (_atlasDict.ContainsKey(path))
                return _atlasDict[path];
            return null;
        }
    }
}
