/*
 * Drives a 24-cell chest panel. onAwake binds labels and buttons and subscribes to three UI
 * events, onStart builds the 24 lattice objects under Left/Content, and onShow resets DataWealth
 * and sends a detail request. When RecHappyWealthRespone fires, UpdateUI reads WealthUserData from
 * DataWealth, fills the preview list, grid, labels and button state, and caches the data for the
 * help button. Open-all and reset first check the score through isEnough, then ask for
 * confirmation before sending their request; a shortage instead offers to open MallWindow. A
 * status event clears the DataWealth flag and hides the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using QWData;
using ValbeRo;
using DaldaDor;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 一夜暴富界面
/// </summary>
public class HappyWealthPanel : WindowBase
{
    // BUTTON
    QWButton BtnOpenAll;
    QWButton BtnClose;
    Text UserScoreLabel;
    Text ResetScoreLabel;
    Text OpenAllNeedScoreLabel;
    Text NoticeLabel;
    
    public HappyWealthPanel()
    {
    }

    GameObject LuckDraw;
    DataWealth DataWealthScript;
    HappyWealthPreChest WealthPreChestScript;
    HappyWealthHelp WealthHelp;
    HappyWealthBulleting WealthBulleting;

    /// <summary>
    /// Cached by UpdateUI so that SetHelp can read HelpUrl from the latest response.
    /// </summary>
    WealthUserData UserData;

    protected override void onAwake()
    {
        base.onAwake();

        #region show
        #region text

        UserScoreLabel = _window.transform.FindChild("Left/UserScore/text1").GetComponent<Text>();

        ResetScoreLabel = _window.transform.FindChild("Right/ScoreLabel").GetComponent<Text>();
        OpenAllNeedScoreLabel = base._window.transform.FindChild("Right/NoticeLabel").GetComponent<Text>();
        NoticeLabel = _window.transform.FindChild("Left/Arrow/Prompt/Text").GetComponent<Text>();
        #endregion

        BtnOpenAll = QWButton.initButton(_window.transform, "Right/BtnOpenAll", OpenAllReward, true);
        QWButton.initButton(_window.transform, "Right/BtnReset", ResetAllReward, true);
        QWButton.initButton(_window.transform, "Left/BtnGoToShop", delegate() { WindowManager.CreateWindow<MallWindow>(false, true,
                                                                     true); }, true);
        QWButton.initButton(_window.transform, "Left/BtnHelp", SetHelp, true);
        LuckDraw = _window.transform.FindChild("Left/Content").gameObject;
        DataWealthScript = DataModule<DataWealth>.instance;
        WealthPreChestScript = UITools.findChild<HappyWealthPreChest>(_window, "Right/ReviewList");
        WealthHelp = UITools.findChild<HappyWealthHelp>(this.transform, "WealthHelp");
        WealthBulleting = UITools.findChild<HappyWealthBulleting>(_window, "Right/Bulleting");
        // Each handler receives the event id and a parameter; none of the three uses the
        // parameter, and they read state from DataWealth or their own components instead.
        register(Event_UI.RecHappyWealthRespone, UpdateUI);
        register(Event_UI.RecHappyWealthStatus, NoticeStatus);
        register(Event_UI.RecHappyWealthBulletingRespone, SetBulleting);

        #endregion

    }

    protected override void onStart()
    {
        base.onStart();
        // Runs as a coroutine, so the grid is built a frame later than onStart itself.
        StartCoroutine(CreateGrid());
    }

    /// <summary>
    /// 生成24个格子
    /// </summary>
    IEnumerator CreateGrid()
    {
        yield return new WaitForEndOfFrame();

        // The first clone from ResourceManager serves both as lattice 0 and as the template that
        // Instantiate copies for the other 23.
        GameObject latticePrefab = null;
        for (uint i = 0; i < 24; i++)
        {
            GameObject obj = null;
            if (latticePrefab == null)
            {
                latticePrefab = ResourceManager.instance.getResourceClone("UIItem/Lattice");
                obj = latticePrefab;
            }
            else
            {
                obj = Instantiate(latticePrefab);
            }

            obj.name = string.Format("Lattice{0}", i);
            UITools.addChild(LuckDraw.transform, obj);
            // Keeps sibling order equal to the loop index, which InitGrid and OpenAllReward rely
            // on when they map chest index i to GetChild(i).
            obj.transform.SetAsLastSibling();
            obj.GetComponent<RectTransform>().localScale = Vector3.one;
            obj.SetActive(true);

            HappyWealthChestItem LatticeScript = obj.GetComponent<HappyWealthChestItem>();
            // A HappyWealthChestItem is added when the prefab has none, so InitGrid can usually
            // find one on each child.
            if (LatticeScript == null)
            {
                LatticeScript = obj.AddComponent<HappyWealthChestItem>();
            }
        }

        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// 开始打开宝箱界面后
    /// </summary>
    protected override void onShow()
    {
        // DataWealth is reset before the request, so UpdateUI reads only data from the new
        // response.
        DataWealthScript.ResetParam();
        ValbeRo.ReqmsgBase.getNewItem<ReqTreasureDetail>().Req();
        base.onShow();
    }

    void UpdateUI(int id, object param)
    {

        UserData = DataWealthScript.GetWealthUserData();

        WealthPreChestScript.Init(UserData.PreChestList);

        InitGrid(UserData.ChestList);

        SetUserScore(UserData.UserScore.ToString(), UserData.OpenAllNeedScore.ToString(), UserData.ResetScore.ToString());
        // The count of entries in ChestList is treated as the number of opened chests.
        SetButtonStatus((uint)UserData.ChestList.Count);

        NoticeLabel.text = string.Format(LanguageManager.getValue(17101202),
            UserData.SingleGridScore); 
    }

    void SetBulleting(int id, object param)
    {
        WealthBulleting.InitData();
    }

    /// <summary>
    /// 展开帮助栏
    /// </summary>
    void SetHelp()
    {
        WealthHelp.Show(true,UserData.HelpUrl);
    }

    /// <summary>
    /// Expects at least 24 children under LuckDraw, which CreateGrid adds; GetChild throws if there
    /// are fewer. Children whose item component is missing or destroyed are skipped.
    /// </summary>
    void InitGrid(Dictionary<uint, HappyChestItem> dataList)
    {
        for (uint i = 0; i < 24; i++)
        {
            Transform obj = LuckDraw.transform.GetChild((int) i).transform;

            HappyWealthChestItem latticeScript = obj.GetComponent<HappyWealthChestItem>();
            if (SystemObjectEx.IsNullOrDestroyed(latticeScript))
            {
                continue;
            }
            if (dataList.ContainsKey(i))
            {
                latticeScript.Init(dataList[i]);
            }
            else
            {
                HappyChestItem chestData = new HappyChestItem();
                chestData.Index = i;

                chestData.Status = 0;
                latticeScript.Init(chestData);
            }
        }
    }

    /// <summary>
    /// When resetScore is left empty, the reset label shows only the localized suffix.
    /// </summary>
    void SetUserScore(string userScore, string needScore, string resetScore = "")
    {
        OpenAllNeedScoreLabel.text = needScore + LanguageManager.getValue(17101203);
        ResetScoreLabel.text = resetScore + LanguageManager.getValue(17101203);
        UserScoreLabel.text = userScore;
    }
    /// <summary>
    /// 设置全部开启按钮的状态
    /// </summary>
    /// <param name="OpenedChestCount">开启宝箱数量</param>
    void SetButtonStatus(uint OpenedChestCount)
    {
        // For example, a count of 23 leaves the button enabled, and a count of 24 or more disables
        // it.
        BtnOpenAll.interactable = OpenedChestCount < 24;
    }

    void OpenAllReward()
    {
        WealthUserData data = DataWealthScript.GetWealthUserData();
        // A required score of zero or less ends the method without any prompt.
        if (data.OpenAllNeedScore <=0)
        {
            return;
        }

        if (isEnough(data.OpenAllNeedScore
        ))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel,
                LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK,
                LanguageManager.getValue(LanguageKeyDefine.OK),
                delegate
                {
                    // The open-all request is sent first. The loop then animates only the cells
                    // whose index is missing from the ChestList captured when the button was
                    // clicked.
                    ValbeRo.ReqmsgBase.getNewItem<ReqTreasureOpenChest>().Req(WEALTH_OPEN_TYPE.All, 0);

                    for (uint i = 0; i < LuckDraw.transform.childCount; i++)
                    {
                        if (data.ChestList.ContainsKey(i))
                        {
                            continue;
                        }

                        Transform obj = LuckDraw.transform.GetChild((int) i).transform;
                        obj.gameObject.SetActive(true);
                        HappyWealthChestItem latticeScript = obj.GetComponent<HappyWealthChestItem>();
                        if (latticeScript == null)
                        {
                            latticeScript = obj.gameObject.AddComponent<HappyWealthChestItem>();
                        }

                        // The 0.1 s interval and the move to the current x over 0.001 s do not
                        // displace the cell. They only delay PlayAnimator, which runs from
                        // OnComplete.
                        Sequence mySequnce = DOTween.Sequence();
                        mySequnce.PrependInterval(0.1f);
                        mySequnce.Append(latticeScript.transform.DOLocalMoveX(latticeScript.transform
                                                                                   .localPosition.x, 0.001f)
                                                    .OnComplete(() => { latticeScript.PlayAnimator(); }));
                    }

                });
            // Both buttons are set before showNotify, so the dialog opens with the confirm action
            // already attached.
            MessageNotify.instance.showNotify(LanguageManager.getValue(171026001),
                string.Empty, false);
        }
    }

    void ResetAllReward()
    {
        WealthUserData data = DataWealthScript.GetWealthUserData();
        if (isEnough(data.ResetScore))
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel,
                LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK,
                LanguageManager.getValue(LanguageKeyDefine.OK),
                delegate { ValbeRo.ReqmsgBase.getNewItem<ReqResetTreasure>().Req(); });
            MessageNotify.instance.showNotify(LanguageManager.getValue(17101201),
                string.Empty, false);
        }
    }

    /// <summary>
    /// Returns true when UserScore is at least value. For example, a score of 80 against 80 passes,
    /// while 50 against 80 shows the shortage dialog and returns false. The shortage dialog's OK
    /// button opens MallWindow.
    /// </summary>
    bool isEnough(uint value)
    {
        WealthUserData data = DataWealthScript.GetWealthUserData();
        if (data.UserScore < value)
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel,
                LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK,
                LanguageManager.getValue(200207),
                delegate
                {
                    WindowManager.CreateWindow<MallWindow>(false, true,
                        true);
                });
            MessageNotify.instance.showNotify(LanguageManager.getValue(17101200),
                string.Empty, false);
            return false;
        }

        return true;
    }

    void NoticeStatus(int id, object param)
    {
        MessageNotify.instance.showMessageNotify(LanguageManager.getValue(171026000), null);
        // Clears the wealth status flag in DataWealth before hiding the panel.
        QWData.DataModule<DataWealth>.instance.SetHappyWealthStatus(false);
        hide();
    }
}
