/*
 * Runs a Unity panel for giving a torpedo item to another player. Awake binds child widgets and
 * click handlers, Start fills the list with torpedoes that pass CanGive and selects the first one,
 * and OnEnable subscribes to server replies and asks for the giving conditions. The user picks a
 * torpedo and a count, then enters a recipient id, which is resolved through UserInfoNotify. The
 * Give button runs local checks and asks the server to check the gift, PresentBarbetteCheckNotify
 * opens a confirm window, and PresentBarbetteNotify reports the final result. The handlers share
 * four fields: the selected torpedo, the recipient, the count and the value text.
 */
using UnityEngine;
using ValbeRo;
using QWData;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class TorpedoGivePanel : QWMonoBehaviour
{
    /// <summary>
    /// Its selection changes are routed to NotifyToggleSelectedChange, which makes the chosen
    /// torpedo the current one.
    /// </summary>
    TorpedoListPanel _torpedoListPanel;

    Text _txtSelTorpedoName;
    Text _txtSelTorpedoCount;
    Image _imgSelTorpedoIcon;

    QWButton _btnReset;
    InputField _inputGiveNum;
    QWButton _btnSub;
    QWButton _btnAdd;
    QWButton _btnMax;

    InputField _inputGiveUin;
    QWButton _btnGiveNick;

    QWButton _btnGiveIDHistory;
    GameObject _goBtnGiveIDHistoryOff;
    GameObject _goBtnGiveIDHistoryOn;
    GameObject _goGiveIDHistoryList;
    UITable _tableGiveIDHistoryList;

    Text _txtValue;
    Text _txtValueMoney;
    Text _txtGiveExplain;

    QWButton _btnGive;

    QWButton _btnHelp;

    /// <summary>
    /// Null until Start or a list selection sets it, and SetGiveCount forces the count to 0 while
    /// it is null.
    /// </summary>
    private PropsInfo _selTorpedoInfo;
    /// <summary>
    /// Set by UserInfoNotify; null means no recipient is resolved, and OnBtnGiveClick then refuses
    /// to proceed.
    /// </summary>
    private UserInfo _giveUser;
    /// <summary>
    /// Always written through SetGiveCount, which keeps it no greater than the owned count or
    /// 9999999.
    /// </summary>
    private uint _giveCount;
    /// <summary>
    /// Capital-form value text built by SetValue and passed to the confirm window model.
    /// </summary>
    private string _valueMoney;

    //=============================
    void Awake()
    {
        _torpedoListPanel = UITools.findChild<TorpedoListPanel>(_transform, "TorpedoList", false);
        _txtSelTorpedoName = UITools.findChild<Text>(_transform, "GiveInfo/SelTorpedoInfo/Name", false);
        _txtSelTorpedoCount = UITools.findChild<Text>(_transform, "GiveInfo/SelTorpedoInfo/Count", false);
        _imgSelTorpedoIcon = UITools.findChild<Image>(_transform, "GiveInfo/SelTorpedoInfo/Icon", false);
        _btnReset = UITools.findChild<QWButton>(_transform, "GiveInfo/BtnReset", false);
        _inputGiveNum = UITools.findChild<InputField>(_transform, "GiveInfo/GiveNum/Num", false);
        _btnSub = UITools.findChild<QWButton>(_transform, "GiveInfo/GiveNum/Sub", false);
        _btnAdd = UITools.findChild<QWButton>(_transform, "GiveInfo/GiveNum/Add", false);
        _btnMax = UITools.findChild<QWButton>(_transform, "GiveInfo/GiveNum/Max", false);
        _inputGiveUin = UITools.findChild<InputField>(_transform, "GiveInfo/GiveID/InputID", false);
        _btnGiveNick = UITools.findChild<QWButton>(_transform, "GiveInfo/GiveID/BtnNick", false);
        _btnGiveIDHistory = UITools.findChild<QWButton>(_transform, "GiveInfo/GiveID/BtnGiveIDHistory", false);
        // Transform.Find returns null for a missing path, so these child paths must exist or
        // reading gameObject throws during Awake.
        _goBtnGiveIDHistoryOff = _transform.Find("GiveInfo/GiveID/BtnGiveIDHistory/Off").gameObject;
        _goBtnGiveIDHistoryOn = _transform.Find("GiveInfo/GiveID/BtnGiveIDHistory/On").gameObject;
        _goGiveIDHistoryList = _transform.Find("GiveInfo/GiveID/GiveIDHistoryList").gameObject;
        _tableGiveIDHistoryList = UITools.findChild<UITable>(_transform, "GiveInfo/GiveID/GiveIDHistoryList/Viewport/Content", false);
        _txtValue = UITools.findChild<Text>(_transform, "GiveInfo/Value/Value", false);
        _txtValueMoney = UITools.findChild<Text>(_transform, "GiveInfo/Value/MoneyText", false);
        _txtGiveExplain = UITools.findChild<Text>(_transform, "GiveInfo/GiveExplain", false);
        _btnGive = UITools.findChild<QWButton>(_transform, "GiveInfo/BtnGive", false);
        _btnHelp = UITools.findChild<QWButton>(_transform, "GiveInfo/BtnHelp", false);



        _btnReset.onClickFunc = OnBtnResetClick;
        // The edited string passed by onEndEdit is ignored, and the handler reads the field's text
        // again.
        _inputGiveNum.onEndEdit.AddListener((o) => { OnInputSubmit(o); });

        _btnSub.onClickFunc = OnBtnSubClick;
        _btnAdd.onClickFunc = OnBtnAddClick;
        _btnMax.onClickFunc = OnBtnMaxClick;

        _inputGiveUin.onEndEdit.AddListener((o) => { OnInputGiveUinSubmit(o); });
        _btnGiveNick.onClickFunc = OnBtnGiveNickClick;

        _btnGiveIDHistory.onClickFunc = OnBtnGiveIDHistoryClick;
        // The id history dropdown starts hidden and is shown only through its toggle button.
        ShowGiveIDHistoryList(false);

        _torpedoListPanel.OnToggleSelectedChange = NotifyToggleSelectedChange;

        _btnHelp.onClickFunc = OnBtnHelpClick;
        _btnGive.onClickFunc = OnBtnGiveClick;

        // Sets the row prefab that ShowTable uses when it builds the history rows.
        _tableGiveIDHistoryList.SetItemPrefab("UIItem/GiveIDHistoryItem", "GiveIDHistoryItem");
    }
    //------------------------
    void Start()
    {
        var torpedoList = new List<PropsInfo>();
        foreach (var props in DataModule<DataProps>.instance.TorpedoList)
        {
            // Only torpedoes that can be given appear in the list.
            if (props.CanGive())
            {
                torpedoList.Add(props);
            }
        }

        _torpedoListPanel.SetTorpedoList(torpedoList);

        // With no giveable torpedoes nothing is selected, so _selTorpedoInfo stays null and the
        // count stays 0.
        if (torpedoList.Count > 0)
        {
            SetSelPropsInfo(torpedoList[0]);
        }
    }
    //------------------------
    void OnEnable()
    {
        // Unity calls OnEnable before Start on first activation, so at that point the selection is
        // null and this call returns at once; on later enables it refreshes the labels and resets
        // the count to 0.
        SetSelPropsInfo(_selTorpedoInfo);
        ResetGiveUser();

        // These subscriptions are removed in OnDisable, so server replies that arrive while the
        // panel is hidden are not handled.
        register(Event_UI.recvBackpackModelChange, BackpackModelChange);
        register(Event_UI.recvPresentBarbetteCheckNotify, PresentBarbetteCheckNotify);
        register(Event_UI.recvUserInfoNotify, UserInfoNotify);
        register(Event_UI.recvPresentBarbetteCondNotify, PresentBarbetteCondNotify);
        register(Event_UI.recvPresentBarbetteNotify, PresentBarbetteNotify);
        register(Event_UI.recvSelectGiveIdNotify, SelectGiveIdNotify);

        // The reply arrives in PresentBarbetteCondNotify, which enables or disables the Give
        // button.
        ValbeRo.MonoManagerBase<ValbeRo.PropsManager, ValbeRo.IPropsManager>.instance.ReqPresentCondition();

        // The explanation text is fetched once and cached on DataProps, so later enables skip the
        // lookup.
        if (StringTools.IsNullOrEmpty(DataModule<DataProps>.instance.GiveTorpedoDetailContent))
        {
            LanguageManager.getValue(180306001, (str)=>{
                DataModule<DataProps>.instance.GiveTorpedoDetailContent = (string)str;
            }
                );
        }
    }
    //------------------------ 
    void OnDisable()
    {
        unRegister(Event_UI.recvSelectGiveIdNotify, SelectGiveIdNotify);
        unRegister(Event_UI.recvPresentBarbetteCondNotify, PresentBarbetteCondNotify);
        unRegister(Event_UI.recvUserInfoNotify, UserInfoNotify);
        unRegister(Event_UI.recvPresentBarbetteNotify, PresentBarbetteNotify);
        unRegister(Event_UI.recvBackpackModelChange, BackpackModelChange);
        unRegister(Event_UI.recvPresentBarbetteCheckNotify, PresentBarbetteCheckNotify);
    }

    //------------------------
    void OnBtnResetClick()
    {
        ResetData();
    }
    //------------------------
    void OnInputSubmit(object o)
    {
        var str = _inputGiveNum.text.Trim();

        // Leading minus signs and zeros are stripped, so "-5" reads as 5 and "007" as 7, while "0"
        // becomes empty and fails to parse.
        str = str.TrimStart(new char[] { '-' });
        str = str.TrimStart(new char[] { '0' });

        uint count;

        // On a failed parse, such as "abc" or a value beyond uint range, TryParse leaves count at
        // 0, so SetGiveCount(0) runs below.
        if (!uint.TryParse(str, out count))
        {
            _inputGiveNum.text = "0";
        }
        else
        {
            if (count < 1)
            {
                _inputGiveNum.text = "0";
            }
            else
            {
                _inputGiveNum.text = count.ToString();
            }
        }

        // SetGiveCount rewrites the field again with the clamped value, replacing the text set
        // just above.
        SetGiveCount(count);
    }

    //-------------------------
    void OnBtnSubClick()
    {
        uint count;

        // _giveCount is unsigned, and this check stops 0 - 1 from wrapping around to
        // uint.MaxValue.
        if (_giveCount <= 0)
            count = 0;
        else
            count = _giveCount - 1;

        SetGiveCount(count);
    }

    //-------------------------
    void OnBtnAddClick()
    {
        // Going past the owned count is pulled back by SetGiveCount, which also shows a toast.
        SetGiveCount(_giveCount+1);
    }

    //-------------------------
    void OnBtnMaxClick()
    {
        // Uses the full owned count, which SetGiveCount still caps at 9999999.
        SetGiveCount(_selTorpedoInfo == null ? 0u : _selTorpedoInfo.PropsCount);
    }

    //-----------------------------
    void OnInputGiveUinSubmit(object o)
    {
        var str = _inputGiveUin.text;
        // The same stripping as the count field applies, so "-0042" parses as 42, and empty or
        // non-numeric text clears the recipient.
        str = str.TrimStart(new char[] { '-' });
        str = str.TrimStart(new char[] { '0' });

        uint uin;

        if (!uint.TryParse(str, out uin))
        {
            ResetGiveUser();
        }
        else
        {
            SetGiveUin(uin);
        }
    }

    //-------------------------
    void SetGiveUin(uint uin)
    {
        // A zero id clears the recipient instead of sending a request.
        if (uin > 0)
        {
            // Re-entering the id that is already resolved sends no new request.
            if (_giveUser != null && _giveUser.uin == uin)
            {
                return;
            }

            // Writes the parsed id back to the field in normal form, for example "0042" shows as
            // "42".
            _inputGiveUin.text = uin.ToString();

            // Giving to one's own id is refused with a toast, and no user info request is sent.
            if (QWData.DataModule<QWData.DataUser>.instance.uin == uin)
            {
                ManagerBase<ValbeRo.TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(17101718));
            }
            else
            {
                // The reply comes back through UserInfoNotify, which sets _giveUser.
                MonoManagerBase<PropsManager, IPropsManager>.instance.ReqUserInfo(uin);
            }
        }
        else
        {
            ResetGiveUser();
        }
    }

    //-------------------------
    void OnBtnHelpClick()
    {
        WindowManager.AddSubWindow<PointExplainWindow>(false, true, 1);
    }

    //-------------------------
    void OnBtnGiveClick()
    {
        // The checks run in order: recipient, nonzero count, minimum count, mobile binding, and
        // only then the server check.
        if (_giveUser == null)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(150801));
            return;
        }

        if (_giveCount == 0)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(10000007));
            return;
        }

        // A nonzero _giveCount implies a selection, because SetGiveCount forces 0 while
        // _selTorpedoInfo is null, so dereferencing it here follows from passing the check above.
        if (_giveCount < _selTorpedoInfo.giveMinCount)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(string.Format(LanguageManager.getValue(180307004), _selTorpedoInfo.giveMinCount));
            return;
        }

        // When CanBindMobile is true, the gift stops here and a dialog offers to open
        // AccountPanel; the user has to press Give again afterwards.
        if (ManagerBase<AccountManger, IAccountManger>.instance.CanBindMobile())
        {
            MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.Confirm), OnBindMobile);
            MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);

            MessageNotify.instance.showNotify(LanguageManager.getValue(180111007), string.Empty, false, true);

            return;
        }

        // The server's verdict arrives in PresentBarbetteCheckNotify.
        ValbeRo.MonoManagerBase<PropsManager, IPropsManager>.instance.ReqPresentPropsCheck(_giveCount, _selTorpedoInfo.propsType);
    }

    //-------------------------
    void OnBindMobile()
    {
        WindowManager.CreateWindow<AccountPanel>(false, true, true, null);
    }

    //-------------------------
    void OnBtnGiveIDHistoryClick()
    {
        // Whether the list is currently active decides the toggle direction.
        var show = _goGiveIDHistoryList.activeInHierarchy;

        ShowGiveIDHistoryList(!show);
    }
    //-------------------------
    void OnBtnGiveNickClick()
    {
        // Opens the recipient's profile; the button is visible only once UserInfoNotify has set a
        // recipient with a nick.
        WindowManager.AddSubWindow<UserInfoPanel>(true, true, _giveUser);
    }

    //--------------------------
    void ShowGiveIDHistoryList(bool show)
    {
        // The list and the On icon are shown together, and the Off icon is shown in the opposite
        // state.
        _goGiveIDHistoryList.SetActive(show);
        _goBtnGiveIDHistoryOn.SetActive(show);
        _goBtnGiveIDHistoryOff.SetActive(!show);

        // The table is rebuilt from the stored history each time the list is shown.
        if(show)
            _tableGiveIDHistoryList.ShowTable(DataModule<DataGiveIDHistory>.instance.GetUserInfoList().ToArray(), false);
    }
    //--------------------------
    void NotifyToggleSelectedChange(PropsInfo propsInfo)
    {
        SetSelPropsInfo(propsInfo);
    }

    //--------------------------
    private void SetSelPropsInfo(PropsInfo propsInfo)
    {
        // A null argument keeps the previous selection and leaves the labels as they are.
        if (propsInfo == null)
            return;

        _selTorpedoInfo = propsInfo;

        _txtSelTorpedoName.text = _selTorpedoInfo.propsName;
        _txtSelTorpedoCount.text = _selTorpedoInfo.PropsCount.ToString();

        ImageEx.setPic(_imgSelTorpedoIcon, "Atlas/Shop/Shop", _selTorpedoInfo.propsIcon);

        // A new selection resets the count to 0, which also recomputes the value text through
        // SetValue.
        SetGiveCount(0);
    }

    //--------------------------
    private void ResetData()
    {
        // Clears the recipient and the count but keeps the selected torpedo.
        ResetGiveUser();
        SetGiveCount(0);
    }

    //--------------------------
    private void ResetGiveUser()
    {
        _inputGiveUin.text = string.Empty;
        // The nick button stays hidden until a recipient resolves.
        _btnGiveNick.gameObject.SetActive(false);

        _giveUser = null;

        ShowGiveIDHistoryList(false);
    }

    //--------------------------
    private void BackpackModelChange(int id, object param)
    {
        // Only the selected torpedo's count label is refreshed; _giveCount is not clamped again
        // against the new amount.
        var propsType = (PropsType)param;

        if (_selTorpedoInfo != null && propsType == _selTorpedoInfo.propsType)
        {
            _txtSelTorpedoCount.text = GlobalTool.formateMoney(_selTorpedoInfo.PropsCount, GlobalTool.FormateMoneyType.TypeWestern);
        }            
    }

    //-------------------------
    private void PresentBarbetteCondNotify(int id, object param)
    {
        // If all three thresholds are zero, giving is open to everyone; otherwise meeting any one
        // nonzero threshold is enough. For example, with vip 3 and level 20, a user at vip 1 and
        // level 25 qualifies through level.
        var info = (PresentPropsCondition)param;

        var userVip = DataModule<DataUser>.instance.vipLevel;
        var userLevel = DataModule<DataUser>.instance.level;
        var userRecharge = DataModule<DataUser>.instance.totalRechge;

        var open = false;

        if (info.vip == 0u && info.level == 0u && info.totalRecharge == 0u)
        {
            open = true;
        }
        else if (info.vip > 0u && userVip >= info.vip)
        {
            open = true;
        }
        else if (info.level > 0u && userLevel >= info.level)
        {
            open = true;
        }
        else if (info.totalRecharge > 0u && userRecharge >= info.totalRecharge)
        {
            open = true;
        }

        // The Give button and the explanation text are always shown in opposite states.
        _btnGive.SetEnable(open);
        _txtGiveExplain.gameObject.SetActive(!open);

        if (open)
            return;

        // Only one requirement is explained, with recharge checked first, then vip, then level.
        if (info.totalRecharge > 0u)
        {
            _txtGiveExplain.text = string.Format(LanguageManager.getValue(180307003), info.totalRecharge);
        }
        else if (info.vip > 0u)
        {
            _txtGiveExplain.text = string.Format(LanguageManager.getValue(17101722), info.vip);
        }
        else if (info.level > 0u)
        {
            _txtGiveExplain.text = string.Format(LanguageManager.getValue(17101721), info.level);
        }
    }

    //-------------------------
    private void UserInfoNotify(int id, object param)
    {
        // The reply is stored before it is checked; a null user or an empty nick leads to a toast
        // and ResetGiveUser.
        _giveUser = (UserInfo)param;

        if (_giveUser == null || string.IsNullOrEmpty(_giveUser.nick))
        {
            ManagerBase<ValbeRo.TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(130297));
            ResetGiveUser();
        }
        else
        {
            _btnGiveNick.Text.text = string.Format(LanguageManager.getValue(17101724), _giveUser.nick);
            _btnGiveNick.gameObject.SetActive(true);
        }
    }

    //-------------------------
    void PresentBarbetteCheckNotify(int id, object param)
    {
        var info = (PresentCheckInfo)param;
        var model = new QWData.TorpedoGiveConfirmPanelModel();

        string msg;

        // Result 0 means the server accepted the check, and the confirm model is filled from the
        // current selection, count and recipient.
        if (info.result == 0)
        {
            model.giveTorpedoType = _selTorpedoInfo.propsType;
            model.giveTorpedoCount = _giveCount;
            model.givePropsIcon = _selTorpedoInfo.propsIcon;
            model.giveTorpedoValue = _valueMoney;
            model.giveNick = _giveUser.nick;
            model.giveUin = _giveUser.uin;

            // The recipient is added to the id history here, when the confirm window opens, before
            // the gift itself completes.
            DataModule<DataGiveIDHistory>.instance.AddGiveUinItem(_giveUser.uin, _giveUser.nick);

            // The window is kept so that PresentBarbetteNotify can close it on success.
            confirmPanel = WindowManager.AddSubWindow<TorpedoGiveConfirmWindow>(false, true, model);

            return;
        }
        else
        {
            // A nonzero result doubles as a text key; with no text, a generic message shows the
            // code, and the text for 10000042 is formatted with info.value.
            msg = LanguageManager.getValue(info.result);

            if (string.IsNullOrEmpty(msg))
            {
                msg = string.Format(LanguageManager.getValue(17101725), info.result);
            }
            else if (info.result == 10000042)
            {
                msg = string.Format(msg, info.value);
            }
        }

        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(msg);
    }

    /// <summary>
    /// The confirm window opened by the last successful check, which is closed after a successful
    /// gift.
    /// </summary>
    WindowBase confirmPanel;

    //-------------------------
    void PresentBarbetteNotify(int id, object param)
    {
        var info = (ResultInfo)param;

        string str;

        // On success the recipient and count are reset and the confirm window is closed; failures
        // are worded as in PresentBarbetteCheckNotify.
        if (info.result == 0)
        {
            str = LanguageManager.getValue(150197);
            ResetData();
            if (confirmPanel != null)
            {
                confirmPanel.Close();
            }
        }
        else
        {
              str = LanguageManager.getValue(info.result);

              if (string.IsNullOrEmpty(str))
              {
                  str = string.Format(LanguageManager.getValue(17101725), info.result);
              }
        }

        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(str);
        
    }
    //-----------------------------
    void SelectGiveIdNotify(int nEvent, object param)
    {
        // Fired when a history row is picked; the list is hidden and that id is resolved as the
        // new recipient.
        var info = (DataGiveIDHistory.UserInfo)param;

        if (info == null)
        {
            return;
        }

        ShowGiveIDHistoryList(false);

        SetGiveUin(info.giveUin);
    }

    //-------------------------
    private void SetGiveCount(uint count)
    {
        // Without a selection the count becomes 0 and SetValue is skipped, since SetValue reads
        // _selTorpedoInfo.
        if (_selTorpedoInfo == null)
        {
            _giveCount = 0;
            _inputGiveNum.text = "0";
            return;
        }
        _giveCount = count;

        // A count above the owned amount is clamped with a toast, for example owning 50 and asking
        // for 80 gives 50.
        if (_selTorpedoInfo.PropsCount < count)
        {
            _giveCount = _selTorpedoInfo.PropsCount;

            ManagerBase<ValbeRo.TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(10000008));
        }

        // The 9999999 cap is applied after the owned-count clamp.
        if (_giveCount > 9999999)
        {
            _giveCount = 9999999;
        }

        _inputGiveNum.text = _giveCount.ToString();

        SetValue(_giveCount);
    }

    //-------------------------
    private void SetValue(uint count)
    {
        // The value is the count times the unit sell price, for example 3 × 100 = 300.
        var money = count * _selTorpedoInfo.sellPropsPrice;

        _txtValue.text = GlobalTool.formateMoney(money, GlobalTool.FormateMoneyType.TypeWestern);

        // The capital-form text is kept in _valueMoney so that the confirm window model can show
        // it.
        _valueMoney = GlobalTool.TransToCapital(money.ToString());

        _txtValueMoney.text = string.Format(LanguageManager.getValue(17101717), _valueMoney);
    }
}
