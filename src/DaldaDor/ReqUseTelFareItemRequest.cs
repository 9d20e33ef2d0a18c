/*
 * Builds a UseTelFareItemRequest from the current user's uin in DataUser, the item ids, the phone
 * number and the verification code, and sends it to the game server.
 */
using System.Runtime.CompilerServices;
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqUseTelFareItemRequest : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Request(uint itemId, uint itemTypeId, string phoneNum, uint verifyCode)
        {
            var protos = new UseTelFareItemRequest();
            // The uin is read from DataUser when the request is sent, not supplied by the caller.
            protos.uin = DataModule<DataUser>.instance.uin;
            protos.item_id = itemId;
            protos.item_typeid = itemTypeId;
            protos.msisdn = phoneNum;
            protos.verify_code = verifyCode;
            send(protos, SEVER_TYPE.GAME_SERVER);
        }
    }
}
