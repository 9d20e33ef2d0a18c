/*
 * Extends the shop window with a user info strip showing the nickname, level, VIP level and a
 * portrait with a verification badge. It uses MallListPanel_GalvaLix components for the four tab
 * panels. It ties the user info to the balance refresh, so each account update event also redraws
 * the name, levels and portrait.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using QWData;
public class MallWindow_GalvaLix : MallWindow
{
    private Text _userName;
    private Text _userLevel;
    private Text _userVipLevel;
    private Image _portraitBg;
    private GameObject _portraitBgVerify;

    protected override void onAwake()
    {
        // Call the base first: it sets the panel fields and calls the InitSubViewScript override
        // below, which reads them.
        base.onAwake();
        _userName = UITools.findChild<Text>(_window, "Down/UserInfo/UserName");
        _userLevel = UITools.findChild<Text>(_window, "Down/UserInfo/UserLevel/UserLevel");
        _portraitBg = UITools.findChild<Image>(_window, "Down/UserInfo/PortraitBG/Head/CustomHead");
        _portraitBgVerify = _transform.FindChild("window/Down/UserInfo/PortraitBG/Head/IsVerify").gameObject;
        _userVipLevel = UITools.findChild<Text>(_window, "Bottom/BtnVipPrivileges/Text");
    }

    private void setHeadImage()
    {
        string head = DataModule<DataUser>.instance.pic;

        // A null or empty pic leaves the portrait as it is.
        if(!StringTools.IsNullOrEmpty(head) && head.Contains("http"))
        {
            ImageEx.SetCdnImage(_portraitBg, head, true, true);
        }
        else if(!StringTools.IsNullOrEmpty(head) && head.Contains("file://"))
        {
            ImageEx.SetCdnImage(_portraitBg, head, true, true);
        }
        else if(!StringTools.IsNullOrEmpty(head))
        {
            ImageEx.setPic(_portraitBg, "Atlas/AccountInfo/AccountInfo", head);
        }

        _portraitBgVerify.SetActive(ManagerBase<AccountManger, IAccountManger>.instance.isVerify);
    }

    protected override void InitSubViewScript()
    {
        // Uses the same add-if-missing rule as the base, but looks for and adds the GalvaLix panel
        // type.
        MallListPanel_GalvaLix mallCoinPanel = _goCoinListPanel.GetComponent<MallListPanel_GalvaLix>();
        MallListPanel_GalvaLix mallDiamondsPanel = _goDiamondsListPanel.GetComponent<MallListPanel_GalvaLix>();
        MallListPanel_GalvaLix mallIPayPanel = _goIPayListPanel.GetComponent<MallListPanel_GalvaLix>();
        MallListPanel_GalvaLix mallItemPanel = _goItemListPanel.GetComponent<MallListPanel_GalvaLix>();

        if (mallCoinPanel == null)
        {
            mallCoinPanel = _goCoinListPanel.AddComponent<MallListPanel_GalvaLix>();
            mallCoinPanel.CurSelectedMallType = SelectedMallType.Coin;
        }

        if (mallDiamondsPanel == null)
        {
            mallDiamondsPanel = _goDiamondsListPanel.AddComponent<MallListPanel_GalvaLix>();
            mallDiamondsPanel.CurSelectedMallType = SelectedMallType.Diamonds;
        }

        if (mallIPayPanel == null)
        {
            mallIPayPanel = _goIPayListPanel.AddComponent<MallListPanel_GalvaLix>();
            mallIPayPanel.CurSelectedMallType = SelectedMallType.IPay;
        }

        if (mallItemPanel == null)
        {
            mallItemPanel = _goItemListPanel.AddComponent<MallListPanel_GalvaLix>();
            mallItemPanel.CurSelectedMallType = SelectedMallType.Item;
        }

    }

    protected override void onShow()
    {
        // By the time the lines below run, base.onShow has already called the onMoneyUpdate
        // override, requested the IPay limit and picked a tab.
        base.onShow();
        onMoneyUpdate();
        setHeadImage();
    }

    protected override void onMoneyUpdate()
    {
        // Base balances come first, then the user fields. This runs on show and on each account
        // update, since the base event handler calls this override.
        base.onMoneyUpdate();
        _userName.text = DataModule<DataUser>.instance.nick;
        // The level is formatted into a localized string looked up by its id.
        _userLevel.text = string.Format(LanguageManager.getValue(171030041), DataModule<DataUser>.instance.level);
        _userVipLevel.text = DataModule<DataUser>.instance.vipLevel.ToString();
        // Refreshes the portrait, loading http or file addresses and atlas sprites alike.
        setHeadImage();
    }
}
