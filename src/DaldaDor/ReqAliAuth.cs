using FishStructs;
using QWData;

namespace DaldaDor
{
    public class ReqAliAuth : ValbeRo.ReqmsgBase
    {
        public ReqAliAuth()
            : base()
        {

        }

        /// <summary>
        /// Returns false only for a null or destroyed account; the send result is not passed back.
        /// </summary>
        public bool req(ValbeRo.ILoginAccount accout)
        {
            if (SystemObjectEx.IsNullOrDestroyed(accout))
                return false;

            protoClientAliAuthReq req = new protoClientAliAuthReq();
            req.uin = DataModule<DataUser>.instance.uin;
            // The raw data is the PELTENOR login signature and the signature field carries the Ali
            // one.
            req.szRawData = accout.loginQWSign;
            req.szSign = accout.loginAliSign;

            msg = req;
            send(ValbeRo.SEVER_TYPE.GAME_SERVER);

            return true;
        }
    }
}
