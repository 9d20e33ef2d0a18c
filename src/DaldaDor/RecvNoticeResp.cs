/*
 * Handles the update server's notice reply by decoding the payload, emptying the shared DataNotice
 * store and refilling it. When the reply holds notices and the BULLET_SWITCH check passes, each
 * notice is copied into the store and the store is sorted. Otherwise a single locally built notice
 * about the app is added instead. The notice windows later read this store to build their lists.
 */
using UnityEngine;
using ValbeRo;
using QWData;

/**
 * @brief 更新服务器的公告信息返回
 */

namespace DaldaDor
{
    public class RecvNoticeResp : RecvmsgBase
    {
        public RecvNoticeResp()
            : base() { }

        protected override bool onRecv()
        {
            Debug.Log ("RecvNoticeResp ");

            FishStructs.UpdateSvrNoticeRespone msg= new FishStructs.UpdateSvrNoticeRespone(msgdata);

			// Clearing first keeps notices from an earlier reply out of this one, in either
			// branch.
			DataModule<DataNotice>.instance.clear();

            if (msg.data != null && msg.data.Count != 0
                && DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.BULLET_SWITCH, false))
            {
                foreach (FishStructs.NoticeData d in msg.data)
                {
                    NoticeItem item = new NoticeItem();
                    item.level = (int)d.level;
                    item.time = d.time;
                    item.title = d.title;
                    item.content = d.note;

                    DataModule<DataNotice>.instance.add(item);
                }

                DataModule<DataNotice>.instance.Sort();

                return true;
            }

            // This fallback is reached for a null or empty list or a failed switch check. It is
            // stamped with today's local date as year.month.day without zero padding.
            NoticeItem lastItem = new NoticeItem();

            lastItem.level = 0;

			System.DateTime time3 = System.DateTime.Now;
			System.DateTime time4 = time3.ToLocalTime();
			lastItem.time = time4.ToString("yyyy.M.d");	

            lastItem.title = Singleton<ClientInfo>.instance.appName;

            // With an empty app name, the format template keyed 130257 is replaced by the plain
            // string keyed 130469.
            if (!StringTools.IsNullOrEmpty(Singleton<ClientInfo>.instance.appName))
            {
                lastItem.content = string.Format(ManagerBase<LanguageManager, ILanguageManager>.instance.getString(130257), Singleton<ClientInfo>.instance.appName);
            }
            else
            {
                lastItem.content = LanguageManager.getValue(130469);
            }

            DataModule<DataNotice>.instance.add(lastItem);
            
            return true;
        }
    }
}
