/*
 * Mall contract: buy an item by id, request the limit, and read a synced coin value.
 */
using FishStructs;
using QWData;
using LanvoVex;
using LitJson;

namespace ValbeRo
{
    public interface IMallManager
    {
        void ReqBuyItem(uint itemId);
        void ReqIPayLimit();
        uint getSyncCoin();
    }
}
