/*
 * Extension helpers that put pictures on Unity UI images and sprite renderers. A sprite string
 * starting with "http" is treated as a URL and handed to CdnFileManager to download. Any other
 * string is looked up by name, with a "png" suffix, in an atlas that AtlasManager loads from path,
 * and the atlas is cleared after the lookup. Two private helpers read and write only the alpha
 * channel of a Graphic passed as object.
 */
using System;
using System.Runtime.CompilerServices;
using DG.Tweening;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class ImageEx
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool SetCdnImage(this Image image, string url, bool useCache = true, bool defaultImage = true)
    {
        return CdnFileManager.instance.DownImage(image, url, useCache, defaultImage);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool SetCdnImage(this RawImage image, string url, bool useCache = true)
    {
        return CdnFileManager.instance.DownRawImage(image, url, useCache);
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    private static float AlphaGetter(this object image)
    {
        return ((Graphic)image).color.a;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void AlphaSetter(this object image, float alpha)
    {
        // Color is a struct, so a copy is edited and assigned back; changing the alpha on the
        // property's returned value would not reach the graphic.
        var color = ((Graphic)image).color;
        color.a = alpha;
        ((Graphic)image).color = color;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool setPic(this Image image, string path, string sprite)
    {
        var ret = false;

        // sprite must be non-null, because StartsWith throws on null; a URL goes to the CDN with
        // caching and the default image both on.
        if (sprite.StartsWith("http"))
        {
            ret = SetCdnImage(image, sprite);
        }
        else
        {
            var atlas = AtlasManager.instance.LoadAtlas(path, false);
            if (SystemObjectEx.IsNullOrDestroyed(atlas))
            {
                return false;
            }

            var tempSprite = atlas.getSprite(sprite, "png");
            if (!SystemObjectEx.IsNullOrDestroyed(tempSprite))
            {
                image.sprite = tempSprite;
                ret = true;
            }

            atlas.clear();
        }

        return ret;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool setPic(this SpriteRenderer render, string path, string sprite)
    {
        var ret = false;

        // Unlike the Image overload, a URL sprite is skipped here, so nothing changes and the
        // result stays false.
        if (!sprite.StartsWith("http"))
        {
            var atlas = AtlasManager.instance.LoadAtlas(path, false);
            if (SystemObjectEx.IsNullOrDestroyed(atlas))
            {
                return false;
            }

            var tempSprite = atlas.getSprite(sprite, "png");
            if (!SystemObjectEx.IsNullOrDestroyed(tempSprite))
            {
                render.sprite = tempSprite;
                ret = true;
            }

            atlas.clear();
        }

        return ret;
    }
}
