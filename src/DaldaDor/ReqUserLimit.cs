/*
 * Builds the account limit request with the current uin and the client's version code, both
 * captured into msg at construction.
 */
using ValbeRo;
using UnityEngine;
using QWData;

/// <summary>
/// 账户限额
/// </summary>
namespace DaldaDor
{
    public class ReqUserLimit : ReqmsgBase
	{
        public ReqUserLimit()
        {
            FishStructs.protoUserLimitRequest req = new FishStructs.protoUserLimitRequest();
            req.uin = DataModule<DataUser>.instance.uin;
            req.version = Singleton<ClientInfo>.instance.verCode;
            msg = req;
        }
    }

}
