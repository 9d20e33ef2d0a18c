/*
 * Receives the game server's ticket-exchange reply and rebroadcasts its item type id as a UI
 * event. Also builds and sends the matching exchange request, carrying the current user's uin, the
 * item id and the count cast to int.
 */
using ValbeRo;
using QWData;
using FishStructs;
using UnityEngine;

namespace DaldaDor
{
    public class RecvTicketExchangeRespone : RecvmsgBase
    {
        protected override bool onRecv()
        {
            TicketExchangeRespone data = new TicketExchangeRespone(msgdata);
            EventSystem.sendEvent(Event_UI.recvReqTicketExchangeNotify, data.item_typeid);
            return true;
        }
    }

    public class ReqTicketExchangeRequest : ReqmsgBase
    {
        public void Request(uint itemId, uint count)
        {
            TicketExchangeRequest requet = new TicketExchangeRequest();
            requet.uin = DataUser.instance.uin;
            requet.item_typeid = itemId;
            requet.num = (int)count;

            send(requet, SEVER_TYPE.GAME_SERVER);
        }
    }
}
