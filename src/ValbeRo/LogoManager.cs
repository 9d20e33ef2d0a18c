/*
 * Loads sprites from two fixed resource paths through ResourceManager and puts them on Image
 * components the caller passes in. A null or destroyed image, or a path that yields no sprite,
 * leaves the image as it was.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ValbeRo
{
    /// <summary>
    /// Puts the product's logo and background art on the logo screen's images.
    /// </summary>
    public class LogoManager : ManagerBase<LogoManager, ILogoManager>, ILogoManager
    {
        private const string LogoPath = "Logo/Logo";
        private const string BackPath = "Logo/Background";

        public void SetLogoImage(Image image)
        {
            setSprite(image, LogoPath);
        }

        public void SetBackImage(Image image)
        {
            setSprite(image, BackPath);
        }

        private void setSprite(Image image, string path)
        {
            if (SystemObjectEx.IsNullOrDestroyed(image))
                return;
            Sprite sprite = ResourceManager.instance.getResource<Sprite>(path);
            if (!SystemObjectEx.IsNullOrDestroyed(sprite))
                image.sprite = sprite;
        }
    }
}
