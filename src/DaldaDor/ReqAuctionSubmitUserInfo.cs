/*
 * Submits the user's delivery address to the game server. Unlike the address query, this request
 * sets no uin.
 */
using UnityEngine;
using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAuctionSubmitUserInfo : ValbeRo.ReqmsgBase
    {
        protected protoReqSetDeliveryAddress req = new protoReqSetDeliveryAddress();

        void sendRequest(string phone, string name, string code, string addr)
        {
            req.phoneNum = phone;
            req.name = name;
            req.postCode = code;
            req.address = addr;

            this.send(req, SEVER_TYPE.GAME_SERVER);
        }

        /// <summary>
        /// The argument order is phone, name, post code, address, which differs from the field
        /// order of UserAddrInfo, so callers must match it.
        /// </summary>
        public static void sendReq(string phone, string name, string code, string addr)
        {
            ReqAuctionSubmitUserInfo request = new ReqAuctionSubmitUserInfo();
            request.sendRequest(phone, name, code, addr);
        }
    }
}
