/*
 * Shows one mail in a popup window: the body text, headed by a localized label and the user's
 * nick, plus up to four reward slots filled from the mail's coin, ticket, money and item fields.
 * onAwake must run first, since it finds the window and the slots and hides them. ShowMailInfo
 * clears the slots and refills them through SetReward. The confirm button then requests the
 * reward, removes the mail from mail data and raises recvMailList.
 */
using UnityEngine;
using ValbeRo;
using QWUI;
using UnityEngine.UI;
using System;
using UnityEngine.EventSystems;
using EventSystem = ValbeRo.EventSystem;
using System.Collections.Generic;
using QWData;



public class MailInfoPanel_lieYu : QWMonoBehaviour
{
    private GameObject _window;
    private QWButton _btnSure;
    private QWText _txtMailInfo;

    /// <summary>
    /// Reward slot objects in slot order, so index 0 is NormalReward0; InitGoRewardList leaves out
    /// slots that are missing or destroyed.
    /// </summary>
    private List<GameObject> _goNormalRewardList = new List<GameObject>();
    private CurrentMailInfo _mailInfo;

    protected override void onAwake()
    {
        base.onAwake();

        _window = _transform.FindChild("Window").gameObject;
        _btnSure = UITools.findChild<QWButton>(_window.transform, "BtnSure");
        _btnSure.onClickFunc = OnBtnSureClick;
        _txtMailInfo = UITools.findChild<QWText>(_window.transform, "MailInfoLabel");
        InitGoRewardList();
        _window.SetActive(false);

    }

    public void ShowMailInfo(CurrentMailInfo info)
    {
        _window.SetActive(true);
        // Slots lit for a previously shown mail are turned off before the new rewards are placed.
        HideReward();
        _mailInfo = info;
        string sender = ValbeRo.LanguageManager.getValue(130038) + DataModule<DataUser>.instance.nick + ":\n";
        _txtMailInfo.text = sender + "     " + _mailInfo.content;
        // Any non-zero amount or non-empty item string counts as a reward and changes the button
        // label; the click handler is the same either way.
        if (_mailInfo.coin != 0 || _mailInfo.money != 0 || _mailInfo.ticket != 0 || _mailInfo.items != string.Empty)
        {
            SetReward(_mailInfo.coin, _mailInfo.money, _mailInfo.ticket, _mailInfo.items);
            _btnSure.Text.text = ValbeRo.LanguageManager.getValue(150244);
        }
        else
        {
            _btnSure.Text.text = ValbeRo.LanguageManager.getValue(LanguageKeyDefine.Confirm);
        }
    }


    private void SetReward(int coin, int money, int ticket, string item)
    {
        // Slots are filled in a fixed order: coin, then ticket, then money, then items, each
        // taking the next free index. For example, coin 100 and money 5 put gold in slot 0 and
        // diamonds in slot 1.
        int index = 0;
        if (coin != 0)
        {
            AddNormalReward("Icon_Gold", coin, index);
            index++;
        }
        if (ticket != 0)
        {
            AddNormalReward("Icon_Lottery", ticket, index);
            index++;
        }
        if (money != 0)
        {
            AddNormalReward("Icon_Diamonds", money, index);
            index++;
        }
        // An item string of "0" is treated as no items.
        if(item != string.Empty && item != "0")
            ShowItemReward(item, index);
    }

    private void HideReward()
    {
        for (int i = 0; i < _goNormalRewardList.Count; i++)
        {
            _goNormalRewardList[i].SetActive(false);
        }
    }


    private void AddNormalReward(string spriteName, int count, int index)
    {
        GameObject go = _goNormalRewardList[index];
        go.SetActive(true);
        QWText txtCount = go.transform.FindChild("QWText").GetComponent<QWText>();
        txtCount.text = count.ToString();
        Image img = go.transform.GetComponent<Image>();
        ImageEx.setPic(img, "Atlas/Common/Common2", spriteName);
    }

    private void AddItemReward(uint itemId, string strCount, int index)
    {
        GameObject go = _goNormalRewardList[index];
        go.SetActive(true);
        QWText txtCount = go.transform.FindChild("QWText").GetComponent<QWText>();
        txtCount.text = strCount;
        var image = go.transform.GetComponent<Image>();
        // The icon comes from the pngUrl of the item handed to this callback, while the count text
        // is set at once.
        ItemsManager.instance.GetBackpackItemFromServer(itemId,x => ImageEx.setPic(image, "Atlas/Shop/Shop", x.pngUrl));
    }

    private void ShowItemReward(string item, int index)
    {
        // Entries look like "id:count" joined by ';'. With "1001:5;x" and a starting index of 1,
        // item 1001 goes to slot 1 with the text "5". The entry "x" is logged and skipped without
        // using a slot.
        string[] goods = item.Split(';');
        for (int i = 0; i < goods.Length;++i)
        {
            // Once index reaches 4, all slots are used, so the rest are dropped with one log.
            if (index == 4)
            {
                Debug.LogError(string.Format("Item = {0} Outof Range", item));
                return;
            }
            string[] itemContent = goods[i].Split(':');
            if (itemContent.Length != 2)
            {
                Debug.LogError(string.Format("ItemName = {0} is error formate", goods[i]));
                continue;
            }
            uint itemId;
            // An id that is not an unsigned integer is skipped silently and leaves its slot free.
            if (!uint.TryParse(itemContent[0], out itemId))
            {
                continue;
            }
            AddItemReward(itemId, itemContent[1], index);
            index++;
        }
    }



    private void OnBtnSureClick()
    {
        // The mail is removed locally right after the request is sent, without waiting for any
        // reply.
        MailManager.instance.SendMailRewardReq(_mailInfo.id);
        _window.SetActive(false);
        DataModule<DataMail>.instance.RemoveMail(_mailInfo.id);
        EventSystem.sendEvent(Event_UI.recvMailList, null);
    }

    private void InitGoRewardList()
    {
        int i;
        GameObject go = null;
        for (i = 0; i < 4; ++i)
        {
            // Slots are looked up by path as NormalReward0 to NormalReward3 and hidden on start.
            go = _transform.FindChild("Window/NormalReward/NormalReward" + i).gameObject;
            if(!SystemObjectEx.IsNullOrDestroyed(go))
            {
                go.SetActive(false);
                _goNormalRewardList.Add(go);
            }
        }
    }

}
