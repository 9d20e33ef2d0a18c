/*
 * Records each event handler it passes to EventSystem.register, so that one release call can hand
 * every recorded pair back to EventSystem.unregEvent. Each EventFuncItem also unregisters its pair
 * from its finalizer unless release already ran, because release suppresses finalization.
 */
using System;
using System.Collections.Generic;

namespace ValbeRo
{
    public class EventFuncItem
    {
        System.Enum _eventType;
        onEventFunc _onFunc;

        public EventFuncItem(System.Enum eventType, onEventFunc onFunc)
        {
            _eventType = eventType;
            _onFunc = onFunc;
        }
        ~EventFuncItem()
        {
            release();
        }

        public void release()
        {
            EventSystem.unregEvent(_eventType,_onFunc);
            System.GC.SuppressFinalize(this);
        }
    }

    public class EventFuncList
    {
        List<EventFuncItem> _theList = new List<EventFuncItem>();

        public void register(Enum nEvent, onEventFunc onFunc)
        {
            _theList.Add(new EventFuncItem(nEvent, onFunc));
            EventSystem.register(nEvent,onFunc);
        }

        public void release()
        {
            int l = 0;
            l = _theList.Count;
            for(int t =0;t<l;t++)
            {
                _theList[t].release();
            }
            // The items are dropped only after the loop; their finalizers stay suppressed, since
            // each item's release already ran.
            _theList.Clear();
        }


        public void unRegister(Enum nEvent, onEventFunc onFunc)
        {
            EventSystem.unregEvent(nEvent, onFunc);
        }

    }
}
