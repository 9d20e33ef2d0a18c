/*
 * Shows the profile of the UserInfo passed as window data: head picture, VIP level, nickname, uin
 * and signature, with language text 150862 when the signature is empty. The copy button copies the
 * signature and shows a toast. The head is marked verified only for the logged-in player's own
 * profile when the account is verified, and in that case it uses that player's own picture.
 */
using UnityEngine;
using ValbeRo;
using UnityEngine.UI;
using QWData;
using System;
using DG.Tweening;

public class UserInfoPanel : WindowBase
{
    private Image _head;
    private GameObject _headIsVerify;
    private Text _vipLevel;
    private Text _userName;
    private Text _userId;
    private Text _autograph;
    private QWButton _btnCopy;

    private UserInfo _userInfo;

    protected override void onAwake()
    {
        _head = _window.FindChild("Head/Head/Head").GetComponent<Image>();
        _headIsVerify = _window.FindChild("Head/Head/IsVerify").gameObject;
        _vipLevel = _window.FindChild("Head/Vip/Text").GetComponent<Text>();
        _userName = _window.FindChild("Nick/Value/Text").GetComponent<Text>();
        _userId = _window.FindChild("ID/Value/Text").GetComponent<Text>();
        _autograph = _window.FindChild("Autograph/Text").GetComponent<Text>();
        _btnCopy = _window.FindChild("BtnCopy").GetComponent<QWButton>();
        _btnCopy.onClickFunc = OnBtnCopyClicked;
    }

    protected override void onShow()
    {
        base.onShow();
        _userInfo = (UserInfo)data;
        // With null data nothing is updated, so texts from an earlier show remain.
        if (_userInfo != null)
        {
            setHead(_userInfo);
            _vipLevel.text = _userInfo.vip.ToString();
            _userName.text = _userInfo.nick;
            _userId.text = _userInfo.uin.ToString();
            _autograph.text = !StringTools.IsNullOrEmpty(_userInfo.signature) ? _userInfo.signature : LanguageManager.getValue(150862);
        }
    }

    private void OnBtnCopyClicked()
    {
        GlobalTool.onCopyStr(_userInfo.signature);
        TipsManager.instance.CreateToast(LanguageManager.getValue(171026006));
    }

    private void setHead(UserInfo userData)
    {
        bool bVerify = false;
        if (_userInfo.uin == DataModule<DataUser>.instance.uin)
        {
            bVerify = AccountManger.instance.isVerify;
        }
        _headIsVerify.SetActive(bVerify);

        string strUrl;
        if (bVerify)
        {
            strUrl = DataUser.instance.pic;
        }
        else
        {
            strUrl = userData.pic;
        }

        if (!strUrl.Contains("http") && !strUrl.Contains("file://"))
        {
            if (!ImageEx.setPic(_head, "Atlas/AccountInfo/AccountInfo", strUrl))
            {
                ImageEx.setPic(_head, "Atlas/AccountInfo/AccountInfo", LanguageManager.getValue(130142));
            }
            return;
        }

        ImageEx.SetCdnImage(_head, strUrl);
    }
}
