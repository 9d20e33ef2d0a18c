/*
 * Assigns the logo and background images to the given UI Image components.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ValbeRo
{
    public interface ILogoManager
    {
        void SetLogoImage(Image image);

        void SetBackImage(Image image);
    }
}
