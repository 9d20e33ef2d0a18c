/*
 * A tip using the UIItem/TipsItem prefab. It shows while its object is pressed and hides on
 * release, with the base Show capping the width at 800.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.EventSystems;

namespace ValbeRo
{
    public class TipItemDownUp : TipItemBase
    {
        void Start()
        {
            itemPath = "UIItem/TipsItem";
            EventTriggerListener.Get(_gameObject).onUp = OnPointerUpHide;
            EventTriggerListener.Get(_gameObject).onDown = OnPointerDownShow;
        }

        private void OnPointerUpHide(UnityEngine.GameObject go)
        {
            Hide();
        }
        private void OnPointerDownShow(UnityEngine.GameObject go)
        {
            Show();
        }
        
    }
}
