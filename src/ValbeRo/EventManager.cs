/*
 * Event delegate that carries a sender and EventData, plus a writer interface whose key and data
 * default to empty and null.
 */
using UnityEngine;
using FishStructs;
using LanvoVex;
using Beebyte.Obfuscator;

namespace ValbeRo
{
    public delegate void  EventEvent (object sender, EventData e);

    
    public interface IEventWriter
    {
        void writeEvent(string name, string key = "", EventData data = null);
    }
}
