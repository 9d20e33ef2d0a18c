/*
 * A Unity UI panel for picking a torpedo from a list and choosing how many of it to sell. Awake
 * finds the child widgets by path and wires the list's selection callback, the input field and the
 * sub, add, max and sell buttons. Start fills the list from the props data model and selects the
 * first entry if there is one. Each quantity change from the buttons or the input goes through
 * SetSellCount, which clamps the value and refreshes the input text and money total. While
 * enabled, the panel listens for sell results and backpack changes.
 */
using System;
using ValbeRo;
using QWData;
using FishStructs;
using UnityEngine;
using UnityEngine.UI;

public class TorpedoSellPanel : QWMonoBehaviour
{
    private TorpedoListPanel _torpedoListPanel;
    private Text _txtSelTorpedoName;
    private Text _txtSelTorpedoCount;
    private Text _txtSelTorpedoPrice;
    private Image _imgSelTorpedoIcon;
    private InputField _inputSellNum;
    private QWButton _btnSub;
    private QWButton _btnAdd;
    private QWButton _btnMax;
    private Text _txtGetMoney;
    private QWButton _btnSell;

    private PropsInfo _selTorpedoInfo;
    /// <summary>
    /// Quantity to sell; SetSellCount keeps it at 0 when nothing is selected, otherwise at most the
    /// held count and at most 9999999.
    /// </summary>
    private uint _selSellTorpedoCount;

    private void Awake ()
    {
        _torpedoListPanel = UITools.findChild <TorpedoListPanel>(_transform, "TorpedoList");
        // Assigned rather than added, so this panel is the list's only selection listener.
        _torpedoListPanel.OnToggleSelectedChange = NotifyToggleSelectedChange;
        _txtSelTorpedoName = UITools.findChild <Text>(_transform, "SellInfo/SelTorpedoInfo/Name");
        _txtSelTorpedoCount = UITools.findChild <Text>(_transform, "SellInfo/SelTorpedoInfo/Count");
        _txtSelTorpedoPrice = UITools.findChild <Text>(_transform, "SellInfo/SelTorpedoInfo/SellPrice");
        _imgSelTorpedoIcon = UITools.findChild <Image>(_transform, "SellInfo/SelTorpedoInfo/Icon");

        _inputSellNum = UITools.findChild <InputField>(_transform, "SellInfo/SellNum/Num");
        // The string passed by onEndEdit is ignored; OnInputSubmit rereads the field's text
        // itself.
        _inputSellNum.onEndEdit.AddListener ((o) => OnInputSubmit (o));
        _btnSub = UITools.findChild <QWButton>(_transform, "SellInfo/SellNum/Sub");
        _btnSub.onClickFunc = OnBtnSubClick;
        _btnAdd = UITools.findChild <QWButton>(_transform, "SellInfo/SellNum/Add");
        _btnAdd.onClickFunc = OnBtnAddClick;
        _btnMax = UITools.findChild <QWButton>(_transform, "SellInfo/SellNum/Max");
        _btnMax.onClickFunc = OnBtnMaxClick;

        _txtGetMoney = UITools.findChild <Text>(_transform, "SellInfo/GetMoney/Money");
        _btnSell = UITools.findChild <QWButton>(_transform, "SellInfo/BtnSell");
        _btnSell.onClickFunc = OnBtnSellClick;
    }

    private void Start ()
    {
        var torpedoList = DataModule <DataProps>.instance.TorpedoList;
        _torpedoListPanel.SetTorpedoList (torpedoList);
        // With an empty list nothing is selected, so _selTorpedoInfo stays null and SetSellCount
        // forces the quantity to 0.
        if (torpedoList.Count > 0)
        {
            SetSelPropsInfo (torpedoList [0]);
        }
    }

    private void OnEnable ()
    {
        // Reapplying the selection on re-enable resets the quantity to 0 and refreshes the shown
        // name, price and count.
        if (_selTorpedoInfo != null)
        {
            SetSelPropsInfo(_selTorpedoInfo);
        }
        // Registered here and removed in OnDisable, so the panel only reacts to these events while
        // it is shown.
        register (Event_UI.recvUsePropsResponse, UsePropsResponse);
        register (Event_UI.recvBackpackModelChange, BackpackModelChange);
    }

    private void OnDisable ()
    {
        unRegister (Event_UI.recvUsePropsResponse,  UsePropsResponse);
        unRegister (Event_UI.recvBackpackModelChange, BackpackModelChange);
    }
        
    /// <summary>
    /// 选择了道具。
    /// </summary>
    private void NotifyToggleSelectedChange (PropsInfo propsInfo)
    {
        SetSelPropsInfo (propsInfo);
    }

    /// <summary>
    /// 提交输入框数据。
    /// </summary>
    private void OnInputSubmit (object o)
    {
        var inputSellCountStr = _inputSellNum.text.Trim ();
        // Leading minus signs and zeros are stripped, so "-5" becomes "5" and "007" becomes "7";
        // "0" becomes an empty string, which TryParse rejects. On any failure, including text or
        // values too large for uint, inputSellCount is 0.
        inputSellCountStr = inputSellCountStr.TrimStart (new char[] { '-' });
        inputSellCountStr = inputSellCountStr.TrimStart (new char[] { '0' });

        uint inputSellCount;
        if (uint.TryParse (inputSellCountStr, out inputSellCount))
        {
            if (inputSellCount < 1)
            {
                _inputSellNum.text = "0";
            }
            else
            {
                _inputSellNum.text = inputSellCount.ToString ();
            }
        }
        else
        {
            _inputSellNum.text = "0";
        }

        SetSellCount (inputSellCount);
    }

    /// <summary>
    /// 按了减按钮。
    /// </summary>
    private void OnBtnSubClick ()
    {
        uint alterCount;
        // A uint cannot go below zero, so this guard stops 0 - 1 from wrapping to 4294967295.
        if (0 >= _selSellTorpedoCount)
        {
            alterCount = 0;
        }
        else
        {
            alterCount = _selSellTorpedoCount - 1;
        }

        SetSellCount (alterCount);
    }

    /// <summary>
    /// 按了加按钮。
    /// </summary>
    private void OnBtnAddClick ()
    {
        // The pre-increment changes the field before clamping; with 3 held and 3 chosen it becomes
        // 4, then SetSellCount shows a toast and sets it back to 3.
        SetSellCount (++_selSellTorpedoCount);
    }

    /// <summary>
    /// 按了最大按钮。
    /// </summary>
    private void OnBtnMaxClick ()
    {
        // Requests the whole held count; SetSellCount still applies the 9999999 cap.
        SetSellCount (_selTorpedoInfo == null ? 0u : _selTorpedoInfo.PropsCount);
    }

    /// <summary>
    /// 按了出售按钮。
    /// </summary>
    private void OnBtnSellClick ()
    {
        // A nonzero quantity can only be set while a torpedo is selected, so _selTorpedoInfo is
        // not null past this check.
        if (_selSellTorpedoCount == 0)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast (LanguageManager.getValue (10000009));
            return;
        }
        MonoManagerBase<PropsManager, IPropsManager>.instance.SellProps ((uint)_selTorpedoInfo.propsType, _selSellTorpedoCount);
    }
    /// <summary>
    /// 选择了道具。
    /// </summary>
    private void SetSelPropsInfo (PropsInfo propsInfo)
    {
        if (propsInfo == null)
        {
            return;
        }

        _selTorpedoInfo = propsInfo;
        ImageEx.setPic(_imgSelTorpedoIcon,"Atlas/Shop/Shop", _selTorpedoInfo.propsIcon);
        // A new selection always starts with a quantity of 0.
        SetSellCount (0);
        _txtSelTorpedoName.text = _selTorpedoInfo.propsName;
        _txtSelTorpedoPrice.text = string.Format (LanguageManager.getValue (17101716),
            GlobalTool.formateMoney (_selTorpedoInfo.sellPropsPrice, GlobalTool.FormateMoneyType.TypeChinessForShort));
        _txtSelTorpedoCount.text = _selTorpedoInfo.PropsCount.ToString ();
    }

    /// <summary>
    /// 设定出售数量。
    /// </summary>
    private void SetSellCount (uint count)
    {
        if (_selTorpedoInfo == null)
        {
            _selSellTorpedoCount = 0;
            _inputSellNum.text = "0";
            return;
        }
        _selSellTorpedoCount = count;
        // Asking for more than is held shows a toast and clamps, e.g. 5 held and 8 asked gives 5.
        if (_selTorpedoInfo.PropsCount < count)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast (LanguageManager.getValue (10000008));
            _selSellTorpedoCount = _selTorpedoInfo.PropsCount;
        }
        if (9999999u < _selSellTorpedoCount)
        {
            _selSellTorpedoCount = 9999999u;
        }
        _inputSellNum.text = _selSellTorpedoCount.ToString ();
        _txtGetMoney.text = GlobalTool.formateMoney (_selSellTorpedoCount * _selTorpedoInfo.sellPropsPrice, GlobalTool.FormateMoneyType.TypeWestern);
    }

    private void UsePropsResponse (int id, object param)
    {
        var responseInfo = param as protoUseItemResponse;
        // Result 0 counts as success: a toast is shown and the quantity reset. Any other result is
        // used as a text key, falling back to a generic message formatted with the code.
        if (responseInfo.result == 0)
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast (LanguageManager.getValue (125052));
            SetSellCount (0);
            return;
        }

        string tip = LanguageManager.getValue (responseInfo.result);
        if (string.IsNullOrEmpty (tip))
        {
            tip = string.Format (LanguageManager.getValue (10000010), responseInfo.result);
        }

        ManagerBase<TipsManager, ITipsManager>.instance.CreateToast (tip);
    }

    /// <summary>
    /// 背包数据更新。
    /// </summary>
    private void BackpackModelChange (int id, object param)
    {
        // Only the selected torpedo's count label is refreshed here; the chosen quantity and money
        // total are left as they were.
        var propsType = (PropsType)param;
        if (_selTorpedoInfo != null && propsType == _selTorpedoInfo.propsType)
        {
            _txtSelTorpedoCount.text = _selTorpedoInfo.PropsCount.ToString ();
        }
    }
}
