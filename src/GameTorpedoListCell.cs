/*
 * Drives one torpedo button in the in-game list by showing a PropsInfo's icon, name and count. On
 * click it sends the torpedo type and the ids of the fish from getInFullscreenFish to
 * PropsManager. It then keeps the button disabled until a use-torpedo reply for the same type
 * comes back. Backpack-change and reply events are subscribed only while the cell is enabled.
 */
using DG.Tweening;
using System.Collections.Generic;
using DG.Tweening.Core;
using FishStructs;
using ValbeRo;
using QWData;
using UnityEngine;
using UnityEngine.UI;

public class GameTorpedoListCell : QWMonoBehaviour
{

    private Text _txtCount;

    private Text _txtName;

    private Image _imgTorpedo;

    private QWButton _btnSell;

    private PropsInfo _propsInfo;

    /// <summary>
    /// Assigning refreshes icon, count and name together, so the widget fields found in Awake must
    /// already be set.
    /// </summary>
    public PropsInfo CurPropsInfo
    {
        get { return _propsInfo; }
        set
        {
            _propsInfo = value;
            SetTorpedoIcon();
            SetTorpedoCount();
            _txtName.text = _propsInfo.propsName;
        }
    }

    public OnToggleSelected OnToggleSelectedChange;

    /// <summary>
    /// Finds the child widgets by name and wires the click handler; this has to run before
    /// CurPropsInfo is assigned.
    /// </summary>
    private void Awake()
    {
        _txtCount = UITools.findChild<Text>(_transform, "QWText");
        _txtName = UITools.findChild<Text>(_transform, "Name");
        _imgTorpedo = UITools.findChild<Image>(_transform, "Icon");
        _btnSell = _transform.GetComponent<QWButton>();
        _btnSell.onClickFunc = OnBtnSellClick;
    }

    /// <summary>
    /// OnEnable can run before any PropsInfo is set, which is why SetTorpedoCount checks for null.
    /// </summary>
    private void OnEnable()
    {
        register(Event_UI.recvBackpackModelChange, BackpackModelChange);
        SetTorpedoCount();
        register(Event_UI.recvSendTorpedoResponse, OnSendTorpedoResponse);
        // A reply that arrived while the cell was hidden was not received, so the button is re-enabled here.
        _btnSell.SetEnable(true);
    }

    private void OnDisable()
    {
        unRegister(Event_UI.recvBackpackModelChange, BackpackModelChange);
        unRegister(Event_UI.recvSendTorpedoResponse, OnSendTorpedoResponse);
    }
    
    private void OnSendTorpedoResponse(int id, object param)
    {
        FishStructs.protoUseTorpedoItemResponse response = param as FishStructs.protoUseTorpedoItemResponse;
        //回调同样的鱼雷类型才接受
        if(response.itemTypeId!=(uint)_propsInfo.propsType) return;
        //恢复可点击状态
        _btnSell.SetEnable(true);
        //错误提示
        if(response.result != 0)
        {
            // A non-zero result is used as a language key. If that key has no text, the text under
            // key 10000010 becomes a format string with the code as {0}.
            string msg = LanguageManager.getValue(response.result);
            if(string.IsNullOrEmpty(msg))
            {
                msg = string.Format(LanguageManager.getValue(10000010), response.result);
            }
            TipsManager.instance.CreateToast(msg);
        }
    }

    private void OnBtnSellClick()
    {
        // An empty stack only shows a toast and leaves the button enabled, so no request is sent.
        if(_propsInfo.PropsCount == 0)
        {
            TipsManager.instance.CreateToast(LanguageManager.getValue(10000008));
            return;
        }
        List<uint> fishIds = new List<uint>();

        List<GameFish> gameFishs = new List<GameFish>();
        GameController.getSceneMgr().FishMgr.getInFullscreenFish(ref gameFishs); 
        foreach (var fish in gameFishs)
        {
            fishIds.Add(fish.data.id);
        }
        // Stays disabled until a reply with the same item type arrives or the cell is enabled
        // again.
        _btnSell.SetEnable(false);
        PropsManager.instance.SendTorpedo((uint)_propsInfo.propsType, fishIds);
    }

    private void BackpackModelChange(int id, object param)
    {
        // The event payload is the changed PropsType, so cells of other types ignore it.
        PropsType type = (PropsType)param;
        if (type == _propsInfo.propsType)
        {
            SetTorpedoCount();
        }
    }

    private void SetTorpedoCount()
    {
        if (_propsInfo != null)
        {
            _txtCount.text = _propsInfo.PropsCount.ToString();
        }
    }

    private void SetTorpedoIcon()
    {
        if (_propsInfo != null)
        {
            ImageEx.setPic(_imgTorpedo, "Atlas/Shop/Shop", _propsInfo.propsIcon);
        }
    }
}
