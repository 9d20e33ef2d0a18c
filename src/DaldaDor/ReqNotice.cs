/*
 * Builds the notice request for the update server, putting the client channel in the channel field
 * and the current language type's number in the version field.
 */
using UnityEngine;
using ValbeRo;

/**
 * @brief 请求更新服务器的公告信息
 */

namespace DaldaDor
{
    public class ReqNotice : ReqmsgBase
	{
		public ReqNotice() : base() {}
		
		public void req()
		{
            FishStructs.UpdateSvrNoticeRequest msg = new FishStructs.UpdateSvrNoticeRequest();
			msg.channel = Singleton<ClientInfo>.instance.channel;

            msg.version = (uint)ValbeRo.ManagerBase<ValbeRo.LanguageManager, ValbeRo.ILanguageManager>.instance.getCurLangType().type;
            send(msg,SEVER_TYPE.UPDATE_SERVER);
        }
	}
}
