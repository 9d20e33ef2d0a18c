/*
 * Shows the in-game points-race leaderboard with up to six rows plus the player's own rank and
 * score. Awake caches child nodes, hides the preset rows and registers for two UI events. A
 * status-change event shows or hides the window. When it is shown, the panel polls reqRankList
 * every 30 seconds, and each reply arrives through the rank event and redraws the rows. OnEnable
 * asks PointsRaceManager to show the panel, and OnDisable cancels the polling.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using ValbeRo;

//积分赛面板
public class PointsRaceRankPanel : QWMonoBehaviour
{
    private GameObject _window;                                 //窗口
    private GameObject _rank;                                   //排名节点
    private Text _lbMyRank;                                     //我的排名
    private Text _lbMyScore;                                    //我的得分

    /// <summary>
    /// Awake looks up children named Rank1 through Rank6 from this count, and RefreshRank draws no
    /// more rows than this.
    /// </summary>
    private static int MaxCellNum = 6;                          //最大cell数量
    private List<GameObject> _rankList = new List<GameObject>();//排名cell列表

    private QWData.CurPointsRaceRank _data;                     //当前积分赛榜单数据

    //初始化UI参数
    void Awake()
    {
        _window = transform.Find("Window").gameObject;
        _rank = _window.transform.FindChild("Rank").gameObject;
        _lbMyRank = _window.transform.FindChild("MyRank/Rank").GetComponent<Text>();
        _lbMyScore = _window.transform.FindChild("MyRank/Score").GetComponent<Text>();

        for (int i = 1; i <= MaxCellNum; i++)
        {
            GameObject obj = _rank.transform.FindChild("Rank" + i).gameObject;
            if (obj != null)
            {
                obj.SetActive(false);
                _rankList.Add(obj);
            }
        }

        register(Event_UI.RecvCurPointsRaceRank, onRecvCurPointsRaceRank);  //收到积分赛榜单数据
        register(Event_UI.PointsRaceStatusChangeInGame, onPointsRaceStatusChange);  //积分赛状态改变
    }

    void OnEnable()
    {
        PointsRaceManager.instance.ShowPointsRaceRankPanel();
    }

    //请求排行榜数据
    [Beebyte.Obfuscator.SkipRename]
    void reqRankList()
    {
        // Requests the in-game ranking with 0 as the first argument. The panel redraws when the
        // RecvCurPointsRaceRank event delivers data.
        PointsRaceManager.instance.ReqPointsRaceRank(0, QWData.PointsRaceRankType.RankInGame);
    }

    //停止请求
    void OnDisable()
    {
        CancelInvoke("reqRankList");
    }

    //收到积分赛榜单数据
    void onRecvCurPointsRaceRank(int id, object param)
    {
        // The payload is cast directly and kept, because RefreshRank reads every field from _data.
        _data = (QWData.CurPointsRaceRank)param;
        RefreshRank();
    }

    //积分赛状态改变
    void onPointsRaceStatusChange(int id, object param)
    {
        bool status = (bool)param;
        Show(status);
    }

    //刷新排名
    void RefreshRank()
    {
        // The rank text is a LanguageManager string followed by the raw rank number.
        _lbMyRank.text = LanguageManager.getValue(171101000) + _data.rank;
        _lbMyScore.text = _data.score.ToString();

        // With six or more entries, only the first six are drawn and the rest are ignored.
        if (_data.rankList.Count >= MaxCellNum)
        {
            for (int i = 0; i < MaxCellNum; i++)
            {
                Text _lbName = _rankList[i].transform.FindChild("Name").GetComponent<Text>();
                Text _lbScore = _rankList[i].transform.FindChild("Score").GetComponent<Text>();
                _lbName.text = _data.rankList[i].nick;
                _lbScore.text = _data.rankList[i].score.ToString();
                _rankList[i].SetActive(true);
            }
        }
        else
        {
            int listCount = _data.rankList.Count;
            for (int i = 0; i < listCount; i++)
            {
                Text _lbName = _rankList[i].transform.FindChild("Name").GetComponent<Text>();
                Text _lbScore = _rankList[i].transform.FindChild("Score").GetComponent<Text>();
                _lbName.text = _data.rankList[i].nick;
                _lbScore.text = _data.rankList[i].score.ToString();
                _rankList[i].SetActive(true);
            }
            int tNum = 0;
            // Hides the unused trailing rows from the bottom up. With 4 entries, i runs 0 to 1 and
            // tNum runs 1 to 2, so indices 5 and 4 are hidden.
            for (int i = 0; i < MaxCellNum - listCount; i++)
            {
                tNum = i + 1;
                _rankList[MaxCellNum - tNum].gameObject.SetActive(false);
            }
        }
    }

    //显示/隐藏窗口
    void Show(bool isShow)
    {
        _window.SetActive(isShow);

        if ( isShow == true)
        {
            // Requests start immediately and then repeat every 30 seconds. Hiding the window does
            // not stop them; only OnDisable cancels the repeat.
            InvokeRepeating("reqRankList", 0.0f, 30.0f);
        }
    }
}
