/*
 * Shows one arena leaderboard tab for a room: the player's own rank and score, the ranked list,
 * and a reward or enter-game button. SetBaseData fixes the room and ranking type and wires the
 * button that type uses. While enabled, the component listens for ranking results and asks
 * ArenaManager for the ranking. Each result is matched to this tab's type, then fills the labels
 * and table and sets the reward button from the player's rank, the SetMaxRewardRank cutoff and the
 * accepted flag.
 */
using UnityEngine.UI;
using UnityEngine;
using ValbeRo;
using QWData;

public class ArenaRankInfo : QWMonoBehaviour 
{
    private Text _myRank;
    private Text _myScore;
    private UITable _rankList;
    private GameObject _btnGetReward;
    private Text _getRewardBtnTxt;
    private GameObject _btnEnterGame;

    // 排行数据
    private int _roomId;
    private ArenaRankType _rankType;
    private AreanRankInfoData _info;
    /// <summary>
    /// This is the highest rank that may claim a reward. It stays 0 until SetMaxRewardRank is
    /// called, and while it is 0 every positive rank hides the reward button, so set it before
    /// results arrive.
    /// </summary>
    private int _maxRewardRank;


    void Awake()
    {
        _myRank = transform.Find("Label/PlayerRankLabel").GetComponent<Text>();
        _myScore = transform.Find("Label/PlayerScoreLabel").GetComponent<Text>();
        _rankList = transform.Find("TableList/Viewport/Content").GetComponent<UITable>();

        _rankList.SetItemPrefab("UIItem/ArenaRankItem", "ArenaRankItem");
    }



    // ================================================== 公有方法 ==================================================

    public void SetMaxRewardRank(int rank)
    {
        _maxRewardRank = rank;
    }

    public void SetBaseData(int roomId, QWData.ArenaRankType type)
    {
        _roomId = roomId;
        _rankType = type;

        // Only non-TodayRank tabs look up the reward button, and only TodayRank tabs the
        // enter-game button. The other field stays null, and setButtonEnable uses that to skip
        // reward handling.
        if (type != QWData.ArenaRankType.TodayRank)
        {
            _btnGetReward = transform.Find("Label/BtnGetReward").gameObject;
            _getRewardBtnTxt = _btnGetReward.transform.Find("text").GetComponent<Text>();
            _btnGetReward.GetComponent<QWButton>().onClickFunc = onBtnGetRewardClicked;
        }
        else
        {
            _btnEnterGame = transform.Find("Label/BtnEnterGame").gameObject;
            _btnEnterGame.GetComponent<QWButton>().onClickFunc = onBtnEnterGameClicked;
        }
        // A tab already enabled (with its window) asked before its room was set: it asks again for this room.
        if (isActiveAndEnabled)
            MonoManagerBase<ArenaManager, IArenaManager>.instance.ReqArenaRank(_roomId, _rankType);
    }




    // ================================================== 事件监听 ==================================================

    private void onBtnEnterGameClicked()
    {
        MonoManagerBase<ArenaManager, IArenaManager>.instance.ReqEnterGameRoom(_roomId);
    }


    void OnEnable()
    {
        // Registration is paired with unregistration in OnDisable, so a hidden tab stops updating.
        // The request that follows uses the room set by SetBaseData.
        EventSystem.register(Event_UI.OnRecvArenaRankInfo, RefreshRankList);

        MonoManagerBase<ArenaManager, IArenaManager>.instance.ReqArenaRank(_roomId, _rankType);
    }


    void OnDisable()
    {
        EventSystem.unregEvent(Event_UI.OnRecvArenaRankInfo, RefreshRankList);
    }


    /// <summary>
    /// The raycast block lasts until a later ranking result runs setButtonEnable, which turns
    /// clicks back on only while the reward is not yet accepted.
    /// </summary>
    private void onBtnGetRewardClicked()
    {
        // 请求领奖接口
        MonoManagerBase<ArenaManager, IArenaManager>.instance.ReqGetArenaReward(_roomId);

        // 禁用按钮，防止连续请求
        _btnGetReward.transform.GetComponent<Image>().raycastTarget = false;

        // 提示已领取
        _getRewardBtnTxt.text = LanguageManager.getValue(150221);
    }


    private void RefreshRankList(int id, object param)
    {
        _info = (AreanRankInfoData)param;

        // Several tabs share this event, so a result for another ranking type is ignored. The
        // explicit cast throws if the payload is not AreanRankInfoData.
        if (_info.type != _rankType)
            return;

        _myRank.text = _info.myRank.ToString();
        _myScore.text = _info.myScore.ToString();
        _rankList.ShowTable(_info.rankList.ToArray(), false);


        setButtonEnable();
    }



    private void setButtonEnable()
    {
        if(_btnGetReward == null)
        {
            return;
        }

        // 领奖按钮
        if(_info.myRank <= 0)
        {
            _btnGetReward.SetActive(false);

            return;
        }

        // For example, with a cutoff of 10, rank 3 shows the button and rank 12 hides it.
        if(_info.myRank > _maxRewardRank)
        {
            // 不可领取
            _btnGetReward.SetActive(false);

            return;
        }

        // 可领取
        _btnGetReward.transform.GetComponent<Image>().raycastTarget = true;
        _getRewardBtnTxt.text = LanguageManager.getValue(130092);

        if (_info.isRewardAccepted)
        {
            // 已领取
            _btnGetReward.transform.GetComponent<Image>().raycastTarget = false;
            _getRewardBtnTxt.text = LanguageManager.getValue(150221);
        }

        _btnGetReward.SetActive(true);
    }
}
