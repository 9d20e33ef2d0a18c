/*
 * Shows one rank list for the type it is given. Each time it is enabled it listens for wealth-rank
 * replies, shows the wait window and requests its type, and it stops listening when disabled. A
 * reply hides the wait window, is dropped if its type differs, and otherwise fills the player's
 * rank and the table.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class MultipleRankPanel : QWMonoBehaviour
{
    private QWText _myRank;
    private UITable _rankList;

    private QWData.MULTIPLE_RANK_TYPE _rankType;
    public QWData.MULTIPLE_RANK_TYPE RankType
    {
        set 
        {
            _rankType = value;
            // A tab already enabled (with its window) asked for the default type: it asks again for its own.
            if (isActiveAndEnabled)
                ValbeRo.MonoManagerBase<ValbeRo.MultipleRankManager, ValbeRo.IMultipleRankManager>.instance.ReqWealthRank(_rankType);
        }
    }

    private void Awake()
    {
        _myRank = transform.FindChild("MyRank").GetComponent<QWText>();
        _rankList = transform.FindChild("TableList/Viewport/Content").GetComponent<UITable>();
        _rankList.SetItemPrefab("UIItem/MultipleRankItem", "MultipleRankItem");
    }

    private void OnEnable()
    {
        // Registered before the request so that the reply is caught.
        register(Event_UI.OnRecvWealthRankInfo, OnRecvRankData);
        WaitWindow.instance.show();
        ValbeRo.MonoManagerBase<ValbeRo.MultipleRankManager, ValbeRo.IMultipleRankManager>.instance.ReqWealthRank(_rankType);
    }

    private void OnDisable() 
    {
        ValbeRo.EventSystem.unregEvent(Event_UI.OnRecvWealthRankInfo, OnRecvRankData);
    }

    private void OnRecvRankData(int id, object param)
    {
        // Hidden before the type check, so a reply meant for another tab also hides it.
        WaitWindow.instance.hide();

        QWData.WealthRankData data = (QWData.WealthRankData)param;
        if (data.type != _rankType)
            return;

        // A myRank of 0 shows language text 130172 instead of a number.
        if (data.myRank == 0)
        {
            _myRank.text = ValbeRo.LanguageManager.getValue(130172);
        }
        else
        {
            _myRank.text = data.myRank.ToString();
        }
        _rankList.ShowTable(data.rankInfoList.ToArray(), false);
    }
}
