/*
 * Atlas contract: load an atlas by path, optionally cached, then get sprites by name, with the
 * extension defaulting to png.
 */
using UnityEngine;

using LitJson;
using QWData;

namespace ValbeRo
{
    public interface IAtlas
    {
        void clear();

		Sprite getSprite(string spriteName, string extendName = "png");
    }

    public interface IAtlasManager
    {
        IAtlas LoadAtlas(string atlasPath, bool cache = false);
    }
}
