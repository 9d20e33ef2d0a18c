/*
 * Accepts the claim reply as handled without reading its data.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvGetDole : RecvmsgBase
    {
        protected override bool onRecv()
        {
            return true;
        }
    }
}
