/*
 * Shows one arena room entry with its opening hours and first reward, and opens the room detail
 * window when clicked. UpdateRoomUi stores the room record, formats its OPEN_TIMES text and asks
 * RewardManager for the room's reward list, which arrives in setReward. Awake must run first,
 * since it caches the child widgets and wires the click handler.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Text;
using ValbeRo;
using LanvoVex;
using System.Collections.Generic;

public class ArenaRoomCell : MonoBehaviour 
{
    private Text _openTime;          // 竞技赛开赛时间
    private GameObject _reward;      // 竞技赛奖励
    private LanvoVex.tdictroom _roomData;

    private QWButton _btnScript;


    void Awake()
    {
        _openTime = transform.FindChild("TimeLabel").GetComponent<Text>();
        _reward = transform.FindChild("Reward1").gameObject;

        _btnScript = transform.GetComponent<QWButton>();
        // The click handler is attached only when a QWButton sits on this object; without one the
        // cell only displays.
        if (_btnScript != null)
        {
            _btnScript.onClickFunc = onRoomCellClicked;
        }
    }


    private void onRoomCellClicked()
    {
        // This passes whatever record UpdateRoomUi last stored, so before that call the window
        // receives null.
        WindowManager.CreateWindow<ArenaRoomDetailPanel>(true, true, true, _roomData);
    }


    public void UpdateRoomUi(LanvoVex.tdictroom roomData)
    {    
        _roomData = roomData;

        _openTime.text = timeFormat(_roomData.OPEN_TIMES);

        // 获取房间奖励
        ManagerBase<RewardManager, IRewardManager>.instance.getRewardList(_roomData.ROOM_ID.ToString(), setReward);
    }


    private void setReward(List<RewardData> rewardList)
    {
        // Only the first reward is shown, and only its first positive amount in the order ticket,
        // gold, diamond. A null or empty list leaves the widget unchanged.
        if(rewardList != null && rewardList.Count > 0)
        {
            RewardData rewardData = rewardList[0];

            if(rewardData.ticket > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Lottery");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(rewardData.ticket, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }
            else if (rewardData.gold > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Gold");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(rewardData.gold, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }
            else if (rewardData.diamond > 0)
            {
                ImageEx.setPic(_reward.transform.Find("Icon").GetComponent<Image>(), "Atlas/UI_Effect/Streamer", "Icon_Diamond");

                _reward.transform.Find("Label").GetComponent<Text>().text = GlobalTool.formateMoney(rewardData.diamond, GlobalTool.FormateMoneyType.TypeChinessForShort);
            }


        }

    }


    /// <summary>
    /// 开赛时间格式化
    /// </summary>
    private string timeFormat(string openTime)
    {    
        StringBuilder sb = new StringBuilder();

        // OPEN_TIMES is a ';'-separated list of HHMM or HHMM-HHMM entries, each appended in turn;
        // for example, 1200-1400 becomes 12:00-14:00. Each time part needs at least four
        // characters, or Substring throws.
        string[] timeArray = openTime.Split(';');
        string[] timeDetail;
        for (int i = 0; i < timeArray.Length; i++)
        {

            timeDetail = timeArray[i].Split('-');
            sb.Append(timeDetail[0].Substring(0, 2));
            sb.Append(":");
            sb.Append(timeDetail[0].Substring(2, 2));

            if (timeDetail.Length > 1)
            {
                sb.Append("-");

                sb.Append(timeDetail[1].Substring(0, 2));
                sb.Append(":");
                sb.Append(timeDetail[1].Substring(2, 2));
            }
        }

        return sb.ToString();
    }
}
