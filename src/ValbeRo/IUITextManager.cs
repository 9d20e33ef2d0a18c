/*
 * Gets or removes a TextLangKeyList by name.
 */
using UnityEngine;
using QWData;

namespace ValbeRo
{
    public interface IUITextManager
    {
        TextLangKeyList getTextList(string name);

        void removeTextList(string name);
    }
}
