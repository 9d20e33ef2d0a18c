/*
 * Turns treasure server replies into DataWealth state. Notices become formatted, color-converted
 * text blocks plus the last notice index. A detail reply becomes a fresh WealthUserData with both
 * chest lists keyed by index. Each call replaces the stored list or object rather than merging
 * into it.
 */
using QWData;
using System.Collections.Generic;
using System.Text;

namespace ValbeRo
{

    public class HappyWealthManager : MonoManagerBase<HappyWealthManager, IHappyWealthManager>, IHappyWealthManager
    {
        public void SetHappyWealthBullet(List<FishStructs.TreasureNotice> NoticeList)
        {
            List<string> notString = new List<string>();
            for (int i = 0; i < NoticeList.Count; i++)
            {
                StringBuilder mstr = new StringBuilder();
                // Each block is a localized prefix with the account in 【】 brackets and a line
                // break, followed by the content and a blank line.
                mstr.Append(string.Format(LanguageManager.getValue(171023000) + "【{0}】", NoticeList[i].szAccount) + "\n");
                mstr.Append(NoticeList[i].szContent + "\n\n");


                // Color markup is passed through NGui2UGui.ConvertColor before the block is
                // stored.
                notString.Add(NGui2UGui.ConvertColor(mstr.ToString()));

            }
            DataModule<DataWealth>.instance.SetBullet(notString);

            //保留最后一条消息的索引值
            uint index = DataModule<DataWealth>.instance.GetPerMaxIndex();
            // Takes the nIndex of the final notice, for example 9 for indices 7, 8, 9; an empty
            // list keeps the previous index.
            index = NoticeList.Count > 0 ? NoticeList[NoticeList.Count - 1].nIndex : index;
            DataModule<DataWealth>.instance.SetPerMaxIndex(index);
        }

        /// <summary>
        /// 设置整个玩家数据
        /// </summary>
        /// <param name="msg"></param>
        public void SetHappyWealthUserData(FishStructs.protoTreasureDetailResponse msg)
        {
            WealthUserData happyUserdata = new WealthUserData();
            happyUserdata.UserScore = msg.nScore;
            happyUserdata.OpenAllNeedScore = msg.nOpenAllScore;
            happyUserdata.TreasureId = msg.nTreasureId;
            happyUserdata.SingleGridScore = msg.nCostScore;
            happyUserdata.HelpUrl = msg.szUrl;
            happyUserdata.BaseIconUrl = msg.szIconUrl;
            happyUserdata.ResetScore = msg.nResetScore;

            for (int i = 0; i < msg.vecChestList.Count; i++)
            {
                HappyChestItem sxh = new HappyChestItem();
                sxh.Index = msg.vecChestList[i].nIndex;
                sxh.IconId = msg.vecChestList[i].nId;
                sxh.Status = msg.vecChestList[i].nStatus;
                sxh.Number = msg.vecChestList[i].nNumber;
                // Dictionary.Add throws on a repeated nIndex, so each chest index must be unique
                // in the reply; the same holds for the pre-chest list below.
                happyUserdata.ChestList.Add(msg.vecChestList[i].nIndex, sxh);

            }



            for (int i = 0; i < msg.vecPreChestList.Count; i++)
            {
                HappyChestItem sxh = new HappyChestItem();
                sxh.Index = msg.vecPreChestList[i].nIndex;
                sxh.IconId = msg.vecPreChestList[i].nId;
                sxh.Status = msg.vecPreChestList[i].nStatus;
                sxh.Number = msg.vecPreChestList[i].nNumber;
                happyUserdata.PreChestList.Add(msg.vecPreChestList[i].nIndex, sxh);

            }


            DataModule<DataWealth>.instance.SetWealthUserData(happyUserdata);



        }

    }
}
