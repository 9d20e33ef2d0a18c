/*
 * Confirms a torpedo gift. onShow fills the recipient, count, value and icon from a
 * TorpedoGiveConfirmPanelModel passed as window data and clears the password box. Confirm checks
 * the trimmed secondary password for emptiness and length, then passes the recipient uin, count,
 * type and password to PropsManager. Cancel closes the window.
 */
using UnityEngine.UI;
using QWData;
using UnityEngine;
using ValbeRo;
using System;

public class TorpedoGiveConfirmWindow : WindowBase
{
    private Text _txtGiveNick;
    private Text _txtGiveUin;
    private Text _txtGiveTropedoCount;
    private Text _txtValue;

    private Image _imgGiveTropedoIcon;

    //二级密码
    private InputField _inputPwd;
    private QWButton _btnCancle;
    private QWButton _btnConfirm;

    private TorpedoGiveConfirmPanelModel model;

    protected override void onAwake()
    {
        _txtGiveNick = UITools.findChild<Text>(_window, "GiveNick/Content");
        _txtGiveUin = UITools.findChild<Text>(_window, "ID/Content");

        _txtGiveTropedoCount = UITools.findChild<Text>(_window, "GiveTorpedoCount/Content");
        _txtValue = UITools.findChild<Text>(_window, "Value/Content");

        _imgGiveTropedoIcon = UITools.findChild<Image>(_window, "GiveTorpedoCount/Icon");

        _inputPwd = UITools.findChild<InputField>(_window, "InputPwd");

        _btnCancle = UITools.findChild<QWButton>(_window, "BtnCancle");
        _btnConfirm = UITools.findChild<QWButton>(_window, "BtnConfirm");

        _btnCancle.onClickFunc = clickClose;
        _btnConfirm.onClickFunc = OnBtnConfirmClick;
    }

    protected override void onShow()
    {
        base.onShow();

        // A null model leaves every label showing what it last showed, and the password box is not
        // cleared.
        model = (TorpedoGiveConfirmPanelModel)_data;

        if(null != model)
        {
            _txtGiveNick.text = model.giveNick;
            _txtGiveUin.text = model.giveUin.ToString();
            _txtGiveTropedoCount.text = model.giveTorpedoCount.ToString();
            _txtValue.text = model.giveTorpedoValue;
            _inputPwd.text = string.Empty;

            ImageEx.setPic(_imgGiveTropedoIcon, "Atlas/Shop/Shop", model.givePropsIcon);
        }

    }




    /// <summary>
    /// 确认
    /// </summary>
    private void OnBtnConfirmClick()
    {
        // Trimming means surrounding spaces neither count toward the length nor get sent; "
        // abc123 " becomes "abc123", which is 6 long and passes.
        string pwd = _inputPwd.text.Trim();

        if(string.IsNullOrEmpty(pwd))
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(150842));
        }
        else if(pwd.Length > 15 || pwd.Length < 6)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(130305));
        }
        else
        {
            MonoManagerBase<PropsManager, IPropsManager>.instance.ReqPresentProps(model.giveUin, model.giveTorpedoCount, model.giveTorpedoType,pwd);
            // The window stays open after the request; closing it is left to the public
            // ClosePanel.
            _inputPwd.text = string.Empty;
        }
    }

    public void ClosePanel() { clickClose(); }
}
