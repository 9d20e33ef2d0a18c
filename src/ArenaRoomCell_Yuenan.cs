/*
 * Fills one arena room entry in the list. UpdateRoomUi stores the room record, turns its opening
 * times into the time label and asks the reward manager for that room's rewards; setReward is the
 * callback that receives them and sets one icon and amount. Awake must run before UpdateRoomUi,
 * because it looks up the reward and time children. It also points both the cell's own button and
 * its BtnEnter child at the handler that opens the room detail window with the stored record.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using LanvoVex;
using Object = UnityEngine.Object;
using QWData;
using System.Text;

/// <summary>
/// PPFish_Yuenan
/// 功能：竞技场的Cell
/// 修改：
/// 1.修改文件名字为ArenaRoomCell_Yuenan.cs
/// 2.添加显示场次开启的时间
/// 3.添加显示场次的固定奖励显示
/// </summary>
public class ArenaRoomCell_Yuenan : MonoBehaviour
{
    // 开启时间
    private Text _openTime;
    // 固定奖励
    private GameObject _reward;

    // 按钮
    private QWButton _btnScript;
    // 鼠标进入按钮
    private QWButton _btnEnter;

    // 信息
    private tdictroom _roomData;

    /// <summary>
    /// 竞技cell
    /// </summary>
    private void Awake()
    {
        if (_btnScript == null)
        {
            _btnScript = transform.GetComponent<QWButton>();
        }

        _reward = transform.FindChild("Reward1").gameObject;
        _openTime = transform.FindChild("TimeLabel").GetComponent<Text>();

        if (_btnScript != null)
        {
            _btnScript.onClickFunc = onRoomCellClicked;
        }
        if (_btnEnter == null)
        {
            _btnEnter = UITools.findChild<QWButton>(transform, "BtnEnter", false);
        }
        _btnEnter.onClickFunc = onRoomCellClicked;
    }

    /// <summary>
    /// 点击场次按钮
    /// </summary>
    private void onRoomCellClicked()
    {
        // Passes the record from the most recent UpdateRoomUi, which is null if no update has
        // happened yet.
        WindowManager.CreateWindow<ArenaRoomDetailPanel>(true, true, true, _roomData);
    }

    /// <summary>
    /// 更新信息
    /// </summary>
    /// <param name="roomData"></param>
    public void UpdateRoomUi(tdictroom roomData)
    {
        _roomData = roomData;

        _openTime.text = timeFormat(_roomData.OPEN_TIMES);

        // The room id is passed as a string key, and setReward is given as the callback that
        // receives the reward list.
        ManagerBase<RewardManager, IRewardManager>.instance.getRewardList(_roomData.ROOM_ID.ToString(), setReward);
    }

    /// <summary>
    /// 设置固定奖励显示
    /// </summary>
    /// <param name="rewardList"></param>
    private void setReward(List<RewardData> rewardList)
    {
        if ((rewardList != null) && (rewardList.Count > 0))
        {
            // Only the first reward entry is shown, and one currency is picked in the order
            // ticket, then gold, then diamond; if none of them is positive, the icon and label
            // keep their previous values.
            RewardData souceData = rewardList[0];

            if (souceData.ticket > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Lottery");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(souceData.ticket, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }
            else if (souceData.gold > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Gold");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(souceData.gold, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }
            else if (souceData.diamond > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Diamond");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(souceData.diamond, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }
        }
    }

    /// <summary>
    /// 时间格式化处理
    /// </summary>
    /// <param name="openTime"></param>
    /// <returns></returns>
    private string timeFormat(string openTime)
    {
        const char SPLIT = ';';
        const char LINE_SPLIT = '-';
        // openTime is a ';'-separated list of periods, each an HHMM start with an optional '-'
        // HHMM end; for example "0900-1130" becomes "09:00-11:30". Periods are appended one after
        // another with nothing between them.
        string[] timeArray = openTime.Split(new char[] { SPLIT });

        StringBuilder strbuilder = new StringBuilder();

        for (int i = 0, max = timeArray.Length; i < max; ++i)
        {
            string[] lineArray = timeArray[i].Split(new char[] {LINE_SPLIT });

            // Each time part must be at least four characters long, or Substring throws
            // ArgumentOutOfRangeException.
            strbuilder.Append(lineArray[0].Substring(0, 2));
            strbuilder.Append(":");
            strbuilder.Append(lineArray[0].Substring(2, 2));

            // A period with no '-' shows only its start time.
            if (lineArray.Length > 1)
            {
                strbuilder.Append("-");

                strbuilder.Append(lineArray[1].Substring(0, 2));
                strbuilder.Append(":");
                strbuilder.Append(lineArray[1].Substring(2, 2));
            }

        }

        return strbuilder.ToString();
    }
}
