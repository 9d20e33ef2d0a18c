/*
 * Kinds of system broadcast, numbered 0 to 5.
 */
using ValbeRo;
using FishStructs;

namespace QWData
{
    public enum SystemBroadcastType
    {
        Type_Trumpet = 0,
        Type_ExchangeBarbette = 1,
        Type_GiveBarbette = 2,
        Type_Hall = 3,
        Type_HallAndExchange = 4,
        Type_Vip = 5,
    }
}
