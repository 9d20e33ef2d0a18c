/*
 * Builds a bank-coin access request for the current user with an amount and an operation type, and
 * sends it to the game server.
 */
using ValbeRo;
using QWData;

namespace DaldaDor
{
    public class ReqAccessBankCoinRequest : ReqmsgBase
    {
        public void Request(uint coinNum,OPER_TYPE type)
        {
            FishStructs.AccessBankCoinRequest req = new FishStructs.AccessBankCoinRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            req.coin_num = coinNum;
            req.passwd = string.Empty;
            // The operation type travels as its numeric enum value in the flag field.
            req.flag = (uint)type;
            send(req, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }
    }
}
