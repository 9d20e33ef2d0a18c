/*
 * A registry of TextLangKeyList objects by name. Each getTextList adds one reference and each
 * removeTextList drops one, so calls must be paired: two gets and one remove leave the list
 * registered with count 1.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using LanvoVex;

namespace ValbeRo
{
    public class UITextManager : MonoManagerBase<UITextManager, IUITextManager>, IUITextManager
    {
        private Dictionary<string, TextLangKeyList> _dictKey = new Dictionary<string, TextLangKeyList>();

        public TextLangKeyList getTextList(string name)
        {
            if (_dictKey.ContainsKey(name))
            {
                _dictKey[name].init(name);
                return _dictKey[name];
            }

            // A missing name gets a new list; after a list is removed, the next get builds and
            // loads a fresh one.
            _dictKey[name] = new TextLangKeyList();
            _dictKey[name].init(name);

            return _dictKey[name];            
        }

        public void removeTextList(string name)
        {
            // Unknown names are ignored; the entry is dropped only when its count reaches zero.
            if (_dictKey.ContainsKey(name))
            {
                var textList = _dictKey[name];
                textList.release();

                if (textList.canRemove == true)
                {
                    _dictKey.Remove(name);
                }
            }
        }
    }
}
