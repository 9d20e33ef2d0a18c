/*
 * A Unity panel for building torpedoes from chip items. The player picks a torpedo in a list, sets
 * how many to build, and sends a compound request. onAwake finds the child widgets and wires their
 * callbacks. onStart fills the list and the chip info from DataModule<DataProps>, then selects the
 * first torpedo. Every count change from the input, the -, + and max buttons, a new selection or a
 * successful compound goes through SetSynthesisCount, which clamps the count to what the owned
 * chips can pay for. Backpack and compound events are handled only while the panel is enabled.
 */
using QWData;
using ValbeRo;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 鱼雷合成面板
/// </summary>
public class TorpedoSynthesisPanel : QWMonoBehaviour
{
    //鱼雷列表面板
    private TorpedoListPanel _torpedoListPanel;
    //杼芯名称
    private Text _txtTorpedoChipName;
    //杼芯数量
    private Text _txtTorpedoChipCount;
    //杼芯图标
    private Image _imgTorpedoChipIcon;
    //合成数量输入框
    private InputField _inputSynthesisNum;
    //-按钮
    private QWButton _btnSub;
    //+按钮
    private QWButton _btnAdd;
    //最大按钮
    private QWButton _btnMax;
    //需求数量
    private Text _txtNeed;
    //杼芯合成按钮
    private QWButton _btnSynthesis;
    //选择的鱼雷名称
    private Text _txtSelTorpedoName;
    //选择的鱼雷数量
    private Text _txtSelTorpedoCount;
    //选择的鱼雷图标
    private Image _imgSelTorpedoIcon;
    //选择的鱼雷信息
    private PropsInfo _selTorpedoInfo;
    //杼芯信息
    private PropsInfo _torpedoChipInfo;
    //合成的鱼雷数量
    private uint _synthesisTorpedoCount;
    //论域可以合成后的信息
    private GameObject _goSynthesisInfo;
    //论域不可以合成后的提示信息
    private GameObject _goNote;
    private QWText _txtNote;

    /// <summary>
    /// Looks up the child widgets by path under this panel's transform and hooks up the button,
    /// input and list callbacks the rest of the panel depends on.
    /// </summary>
    protected override void onAwake()
    {
        base.onAwake();

        _torpedoListPanel = UITools.findChild<TorpedoListPanel>(_transform, "TorpedoList");
        _txtSelTorpedoName = UITools.findChild<Text>(_transform, "SynthesisInfo/SelTorpedoInfo/Name");
        _txtSelTorpedoCount = UITools.findChild<Text>(_transform, "SynthesisInfo/SelTorpedoInfo/Count");
        _imgSelTorpedoIcon = UITools.findChild<Image>(_transform, "SynthesisInfo/SelTorpedoInfo/Icon");
        _txtTorpedoChipName = UITools.findChild<Text>(_transform, "SynthesisInfo/TorpedoChipInfo/Name");
        _txtTorpedoChipCount = UITools.findChild<Text>(_transform, "SynthesisInfo/TorpedoChipInfo/Count");
        _imgTorpedoChipIcon = UITools.findChild<Image>(_transform, "SynthesisInfo/TorpedoChipInfo/Icon");
        _inputSynthesisNum = UITools.findChild<InputField>(_transform, "SynthesisInfo/SynthesisNum/Num");
        // The lambda ignores the edit string; OnInputSubmit reads the field's text again itself.
        _inputSynthesisNum.onEndEdit.AddListener((o) => { OnInputSubmit(o); });
        _btnSub = UITools.findChild<QWButton>(_transform, "SynthesisInfo/SynthesisNum/Sub");
        _btnSub.onClickFunc = OnBtnSubClick;
        _btnAdd = UITools.findChild<QWButton>(_transform, "SynthesisInfo/SynthesisNum/Add");
        _btnAdd.onClickFunc = OnBtnAddClick;
        _btnMax = UITools.findChild<QWButton>(_transform, "SynthesisInfo/SynthesisNum/Max");
        _btnMax.onClickFunc = OnBtnMaxClick;
        _btnSynthesis = UITools.findChild<QWButton>(_transform, "SynthesisInfo/BtnSynthesis");
        _btnSynthesis.onClickFunc = OnBtnSynthesisClick;
        _txtNeed = UITools.findChild<Text>(_transform, "SynthesisInfo/Need/Need");
        _goSynthesisInfo = _transform.FindChild("SynthesisInfo").gameObject;
        _goNote = _transform.FindChild("Note").gameObject;
        _txtNote = UITools.findChild<QWText>(_transform, "Note/Text");
        // Selecting a toggle in the list routes the chosen item to SetSelPropsInfo.
        _torpedoListPanel.OnToggleSelectedChange = NotifyToggleSelectedChange;
    }

    protected override void onStart()
    {
        base.onStart();
        // Loads the torpedo list and chip info from the shared data module; the chip info must be
        // set before a selection so the count clamp can divide the chip count.
        List<PropsInfo> torpedoList = DataModule<DataProps>.instance.TorpedoList;
        _torpedoListPanel.SetTorpedoList(torpedoList);
        SetTorpedoChipInfo(DataModule<DataProps>.instance.TorpedoChipsInfo);
        // An empty list leaves _selTorpedoInfo null, so the count buttons set no count.
        if (torpedoList.Count > 0)
        {
            SetSelPropsInfo(torpedoList[0]);
        }
    }

    private void OnEnable()
    {
        // Re-applies the stored chip and torpedo info so the counts are fresh each time the panel
        // is shown; on the first enable both fields are still null, so both setters return early.
        SetTorpedoChipInfo(_torpedoChipInfo);
        SetSelPropsInfo(_selTorpedoInfo);
        register(Event_UI.recvItemCompoundNotify, ItemCompoundNotify);
        register(Event_UI.recvBackpackModelChange, BackpackModelChange);
    }

    private void OnDisable()
    {
        // Removing the handlers here stops events from updating the hidden panel.
        unRegister(Event_UI.recvItemCompoundNotify, ItemCompoundNotify);
        unRegister(Event_UI.recvBackpackModelChange, BackpackModelChange);
    }

    /// <summary>
    /// 通知Toggle选择状态改变
    /// </summary>
    /// <param name="propsInfo"></param>
    private void NotifyToggleSelectedChange(PropsInfo propsInfo)
    {
        SetSelPropsInfo(propsInfo);
    }

    /// <summary>
    /// 输入框提交时调用
    /// </summary>
    /// <param name="o"></param>
    private void OnInputSubmit(object o)
    {
        // Normalises the typed text before parsing, e.g. " -007" becomes "-007", then "007", then
        // "7"; "000" becomes "", fails to parse and yields 0.
        string str = _inputSynthesisNum.text.Trim();
        str = str.TrimStart('-');
        str = str.TrimStart('0');
        uint count = 0;
        if (!uint.TryParse(str, out count) || count < 1)
        {
            // A failed parse leaves count at 0, so a count of 0 is passed on below.
            _inputSynthesisNum.text = "0";
        }
        else
        {
            _inputSynthesisNum.text = count.ToString();
        }
        // SetSynthesisCount clamps the value and writes the final text back, overriding the text
        // set just above when it clamps.
        SetSynthesisCount(count);
    }

    /// <summary>
    /// 减少按钮被点击
    /// </summary>
    private void OnBtnSubClick()
    {
        uint count;
        // The guard keeps the uint from wrapping: 0 - 1 would become 4294967295.
        if (0 < _synthesisTorpedoCount)
        {
            count = _synthesisTorpedoCount - 1;
        }
        else
        {
            count = 0;
        }
        SetSynthesisCount(count);
    }

    /// <summary>
    /// 增加按钮被点击
    /// </summary>
    private void OnBtnAddClick()
    {
        // The field is raised before the clamp, e.g. with a maximum of 3 and a count of 3 it
        // becomes 4 and is clamped back to 3.
        SetSynthesisCount(++_synthesisTorpedoCount);
    }

    /// <summary>
    /// 最大按钮被点击
    /// </summary>
    private void OnBtnMaxClick()
    {
        //合成鱼雷的最大值
        uint count = null == _selTorpedoInfo ? 0u : _torpedoChipInfo.PropsCount / _selTorpedoInfo.CompoundNeedInfo.num1;
        // The maximum is chips owned divided by chips per torpedo, floored, e.g. 25 chips at 10
        // each gives 2.
        SetSynthesisCount(count);
    }

    /// <summary>
    /// 鱼雷合成按钮被点击
    /// </summary>
    private void OnBtnSynthesisClick()
    {
        // A zero count shows a toast and sends no request.
        if (0 == _synthesisTorpedoCount)
        {
            TipsManager.instance.CreateToast(LanguageManager.getValue(180307002));
            return;
        }
        // The result comes back through recvItemCompoundNotify and is handled in
        // ItemCompoundNotify.
        PropsManager.instance.ReqItemCompound(_torpedoChipInfo.propsType, _selTorpedoInfo.propsType, _synthesisTorpedoCount);
    }

    /// <summary>
    /// 设置杼芯信息
    /// </summary>
    /// <param name="propsInfo"></param>
    private void SetTorpedoChipInfo(PropsInfo propsInfo)
    {
        // A null argument keeps the previous chip info, which lets OnEnable pass the field before
        // it is set.
        if (null == propsInfo)
        {
            return;
        }
        _torpedoChipInfo = propsInfo;
        _txtTorpedoChipName.text = _torpedoChipInfo.propsName;
        _txtTorpedoChipCount.text = _torpedoChipInfo.PropsCount.ToString();
        ImageEx.setPic(_imgTorpedoChipIcon, "Atlas/Shop/Shop", _torpedoChipInfo.propsIcon);
    }

    /// <summary>
    /// 设置当前选择的道具信息
    /// </summary>
    /// <param name="propsInfo"></param>
    private void SetSelPropsInfo(PropsInfo propsInfo)
    {
        if (propsInfo == null)
        {
            return;
        }
        // The selection is stored even when the item has no recipe. In that case the synthesis
        // controls are hidden and the item's description is shown in the note instead.
        _selTorpedoInfo = propsInfo;
        _goSynthesisInfo.SetActive(null != propsInfo.CompoundNeedInfo);
        _goNote.SetActive(null == propsInfo.CompoundNeedInfo);
        if (null != propsInfo.CompoundNeedInfo)
        {
            _txtSelTorpedoName.text = _selTorpedoInfo.propsName;
            _txtSelTorpedoCount.text = _selTorpedoInfo.PropsCount.ToString();
            ImageEx.setPic(_imgSelTorpedoIcon, "Atlas/Shop/Shop", _selTorpedoInfo.propsIcon);
            // A new selection refreshes the need text and resets the count to 0.
            SetNeedCount();
            SetSynthesisCount(0);
        }
        else
        {
            _txtNote.text = propsInfo.desc;
        }
    }

    /// <summary>
    /// 设置需求数量
    /// </summary>
    private void SetNeedCount()
    {
        if (_selTorpedoInfo != null && _selTorpedoInfo.CompoundNeedInfo != null && _torpedoChipInfo != null)
        {
            // Shows chips owned over chips needed per torpedo, e.g. "25/10".
            _txtNeed.text = string.Format("{0}/{1}", _torpedoChipInfo.PropsCount, _selTorpedoInfo.CompoundNeedInfo.num1);
        }
    }

    /// <summary>
    /// 设置合成的数量
    /// </summary>
    /// <param name="count"></param>
    private void SetSynthesisCount(uint count)
    {
        // With no selection there is nothing to build, so the count and the input are forced to 0.
        if (null == _selTorpedoInfo)
        {
            _synthesisTorpedoCount = 0;
            _inputSynthesisNum.text = "0";
            return;
        }
        _synthesisTorpedoCount = count;
        // Caps the count at what the owned chips can pay for, e.g. 25 chips at 10 each gives a
        // maxCount of 2, so a request for 5 becomes 2.
        uint maxCount = _torpedoChipInfo.PropsCount / _selTorpedoInfo.CompoundNeedInfo.num1;
        if (maxCount < _synthesisTorpedoCount)
        {
            _synthesisTorpedoCount = maxCount;
        }
        if (99999 < _synthesisTorpedoCount)
        {
            _synthesisTorpedoCount = maxCount;
        }
        // Writes the clamped value back, so the input always shows the stored count.
        _inputSynthesisNum.text = _synthesisTorpedoCount.ToString();
    }

    /// <summary>
    /// 背包数据发生改变时
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    private void BackpackModelChange(int id, object param)
    {
        // The event parameter is cast to PropsType. The selected torpedo is checked first, so the
        // chip branch runs only when the changed type is not the selected one. Only the count
        // texts and the need text are refreshed; the chosen synthesis count is not clamped again
        // here.
        PropsType propsType = (PropsType)param;
        if (null != _selTorpedoInfo && propsType == _selTorpedoInfo.propsType)
        {
            _txtSelTorpedoCount.text = _selTorpedoInfo.PropsCount.ToString();
        }
        else if (propsType == _torpedoChipInfo.propsType)
        {
            _txtTorpedoChipCount.text = _torpedoChipInfo.PropsCount.ToString();
            SetNeedCount();
        }
    }

    /// <summary>
    /// 道具合成通知
    /// </summary>
    /// <param name="id"></param>
    /// <param name="param"></param>
    private void ItemCompoundNotify(int id, object param)
    {
        ItemCompoundRequestInfo request = (ItemCompoundRequestInfo)param;
        // A result of 0 is handled as success: the count resets to 0 and a success toast is shown.
        // Any other result shows a different localized toast.
        if (0 == request.result)
        {
            SetSynthesisCount(0);
            TipsManager.instance.CreateToast(LanguageManager.getValue(180307001));
        }
        else
        {
            TipsManager.instance.CreateToast(LanguageManager.getValue(17101713));
        }
    }
}
