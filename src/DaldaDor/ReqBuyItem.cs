/*
 * Builds a buy request that carries the current user's uin and the chosen item type id, then sends
 * it to the game server.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class ReqBuyItem : ReqmsgBase
    {
        public void Request(uint itemId)
        {
            BuyItemRequest msg = new BuyItemRequest ();
            msg.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            msg.item_typeid = itemId;
            send (msg, SEVER_TYPE.GAME_SERVER);
        }
    }    
}
