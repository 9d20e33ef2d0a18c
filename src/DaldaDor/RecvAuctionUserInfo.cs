/*
 * Handles the delivery-address reply by parsing msgdata, copying name, phone, post code and
 * address into a new UserAddrInfo, storing it on DataAuction and then broadcasting
 * recvAuctionUserInfo.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class RecvAuctionUserInfo : ValbeRo.RecvmsgBase
    {
        protected override bool onRecv()
        {
            FishStructs.protoRspGetDeliveryAddress proto = new protoRspGetDeliveryAddress(msgdata);
            UserAddrInfo addr = new UserAddrInfo();
            addr.name = proto.name;
            addr.phone = proto.phoneNum;
            addr.code = proto.postCode;
            addr.addr = proto.address;

            // Stored before the event is sent, so listeners such as AuctionWindow.checkIsAddrEmpty
            // read the new address.
            DataModule<DataAuction>.instance.addrInfo = addr;
            EventSystem.sendEvent(Event_UI.recvAuctionUserInfo, null);
            return true;
        }
    }
}
