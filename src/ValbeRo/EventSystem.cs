/*
 * A static publish-subscribe registry kept on the singleton instance. register appends a handler
 * to the list for an enum key and unregEvent removes it. sendEvent calls every handler on the
 * key's list with the key's integer value and an optional parameter. Keys compare as boxed enums,
 * so equal numbers from different enum types stay separate.
 */
using System;
using System.Collections.Generic;

namespace ValbeRo
{
    /// <summary>
    /// Event hub: handlers are registered per event value and called with the event as an int.
    /// </summary>
    public class EventSystem : Singleton<EventSystem>
    {
        private readonly Dictionary<Enum, List<onEventFunc>> _handlers = new Dictionary<Enum, List<onEventFunc>>();

        public static void register(Enum nEvent, onEventFunc onFunc)
        {
            List<onEventFunc> list;
            if (!instance._handlers.TryGetValue(nEvent, out list))
            {
                list = new List<onEventFunc>();
                instance._handlers[nEvent] = list;
            }
            // Duplicates are kept: a handler registered twice runs twice, and one unregEvent
            // removes only one of the two.
            list.Add(onFunc);
        }

        public static void unregEvent(Enum nEvent, onEventFunc onFunc)
        {
            List<onEventFunc> list;
            if (instance._handlers.TryGetValue(nEvent, out list))
                list.Remove(onFunc);
        }

        public static void sendEvent(Enum nEvent, object param = null)
        {
            List<onEventFunc> list;
            if (!instance._handlers.TryGetValue(nEvent, out list))
                return;
            int id = Convert.ToInt32(nEvent);
            // Looping over a copy lets handlers register or unregister during dispatch without
            // breaking the loop. Such changes take effect from the next sendEvent.
            foreach (onEventFunc func in list.ToArray())
                func(id, param);
        }

        public static EventFuncList getEventList()
        {
            return new EventFuncList();
        }

        public static void unregisterList(EventFuncList list)
        {
            list.release();
        }
    }
}
