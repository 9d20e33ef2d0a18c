/*
 * Lets the user choose how many diamonds to convert to gold, using add and subtract buttons and a
 * slider, and sends the conversion request. The diamond count label also stores the current
 * selection: getCount parses it back, so every change goes through updateUI to rewrite it. Showing
 * the window resets the amount to zero and registers for the result event. On a successful reply
 * the amount is reset to zero.
 */
using ValbeRo;
using QWData;
using FishStructs;
using UnityEngine;
using UnityEngine.UI;
using DaldaDor;
using System;

public class DiamondToGoldWindow : WindowBase
{
	private QWText diamond, gold;
	private QWButton btnAdd, btnSub;
	private Slider slider;
	private QWButton btnOk;

	protected override void onAwake()
	{
		base.onAwake();

		diamond = UITools.findChild<QWText>(_transform, "window/Exchange/Diamond/Count");
		gold = UITools.findChild<QWText>(_transform, "window/Exchange/Gold/Count");
		btnAdd = UITools.findChild<QWButton>(_transform, "window/Control/BtnAdd");
		btnSub = UITools.findChild<QWButton>(_transform, "window/Control/BtnSub");
		slider = UITools.findChild<Slider>(_transform, "window/Control/Slider");
		btnOk = UITools.findChild<QWButton>(_transform, "window/ButtonOk");

		btnAdd.onClickFunc = onBtnAddClick;
		btnSub.onClickFunc = onBtnSubClick;
		slider.onValueChanged.AddListener(onSliderValueChanged);
		btnOk.onClickFunc = onBtnOkClick;
	}
	protected override void onShow()
	{
		base.onShow();

		slider.value = 0;
		updateUI(0);

		register(Event_UI.recvDiamondToGoldResult, onRecvDiamondToGoldResult);
	}

	void updateUI(long count)
	{
		// The slider range is refreshed from the diamond balance on every update, so it follows
		// the balance after a conversion.
		slider.maxValue = DataUser.instance.diamond;
		diamond.text = string.Format("{0}", count);
		// The gold figure is the count times 10000. For example, 3 diamonds show the formatted
		// form of 30000.
		gold.text = string.Format("{0}", GlobalTool.formateMoney(count * 10000, GlobalTool.FormateMoneyType.TypeChinessForShort));
		// This reads the slider before callers assign it, so it can lag one step until the
		// slider's own change event calls updateUI again.
		slider.fillRect.gameObject.SetActive(slider.value != 0);
	}

    long getCount()
    {
        long ret= 0;
        // Falls back to 0 when the label text does not parse as a number.
        if( long.TryParse( diamond.text, out ret) )
            return ret;
        return 0;
    }

	void onBtnAddClick()
	{
		long count = getCount();
		count++;
		if (count <= DataUser.instance.diamond)
		{
			updateUI(count);
			// Assigning a different value raises onValueChanged, which calls updateUI again with
			// the same count and corrects the fill visibility.
			slider.value = count;
		}
        else
        {
            ManagerBase<TipsManager, ITipsManager>.instance.CreateToast(LanguageManager.getValue(998909));
        }
	}

	void onBtnSubClick()
	{
		long count = getCount();
		count--;
		// Clamped so that subtracting from 0 stays at 0.
		count = Math.Max(count, 0);
		updateUI(count);
		slider.value = count;
	}

	void onSliderValueChanged(float value)
	{
		// Fractional slider values are truncated toward zero.
		updateUI((long)value);
	}

	void onBtnOkClick()
	{
		long count = getCount();

        // Blocks any amount whose gold plus the current coins would pass int.MaxValue. The product
        // is computed as a long, so it does not wrap first.
        if (count * 10000 + DataUser.instance.coin > int.MaxValue)
        {
            //超过可携带金币上限
            MessageNotify.instance.showMessageNotify("超过可携带金币上限", null);
            return;
        }

        if (count <= DataUser.instance.diamond)
        {
            if (count > 0)
            {
                DataDiamondToGold.instance.req(count);
            }
            else
            {
                MessageNotify.instance.showMessageNotify("兑换数量不能为零", null);
            }
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(998909), null);
        }
        return;
	}

	void onRecvDiamondToGoldResult(int id, object param)
	{
        // 服务器返回钻石兑换金币请求
        uint result = (uint)param;
        // Any nonzero result shows an error. Zero shows success and resets the selection and
        // slider to zero.
        if (result != 0)
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150049), null);
        }
        else
        {
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(150239), null); 
            updateUI(0);
            slider.value = 0;
        }
	}
}
