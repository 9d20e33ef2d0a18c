/*
 * Handles iOS payment callbacks that arrive as strings. It parses their codes or payloads and
 * passes each outcome to PayBase through onSucc, onFailed, onCancel or onTimeout, showing a
 * localized message for SDK results. Payment runs in order: getOrderId issues the order request,
 * onRecvOrderID parses the order id into _curPayItem, and only then does onPay start the purchase.
 * _curPayItem is the shared state that every step reads.
 */
using System;
using UnityEngine;
using QWData;
using ValbeRo;

namespace ValbeRo
{
public class PayIos : PayBase
{
    /// <summary>
    /// The numeric values are the result codes that OnPayResult receives as text.
    /// </summary>
    public enum PayResult
    {
        Fail = 0,                           //支付失败
        Paysuccess_AttestationFailure = 1,  //支付成功，认证失败
        Cancel  = 2,                        //支付取消
        Sucess = 3,                         //支付成功
    }

    [Beebyte.Obfuscator.SkipRename]
    private void OnPayResult(String strCode)
    {
        WaitWindow.instance.hide();

        int value = -1;
        int.TryParse(strCode, out value);
        if (value == -1)
        {
            return;
        }
        // A value of 4 or more, or below -1, hits default, which shows no message and calls no
        // callback.
        switch ((PayResult)value)
        {
            case PayResult.Sucess:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130223), null);
                onSucc();
                break;
            case PayResult.Fail:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130344), null);
                onFailed(PayFailedType.Sdk, string.Empty);
                break;
            case PayResult.Cancel:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130345), null);
                onCancel();
                break;
            // A payment that succeeds but then fails verification is reported as an SDK failure,
            // like Fail, with a different message.
            case PayResult.Paysuccess_AttestationFailure:
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(130402), null);
                onFailed(PayFailedType.Sdk, string.Empty);
                break;
            default:
                break;
        }
    }

    /// 支付苹果服成功，传入的字符为支付凭证，在支付校验时使用
    [Beebyte.Obfuscator.SkipRename]
    private void onTransactionCompleted(string data)
    {
        // An empty receipt is treated as an SDK failure.
        if (string.IsNullOrEmpty(data))
        {
            onFailed(PayFailedType.Sdk, string.Empty);
            return;
        }

        // Without a current item there is no order id to attach, so the method returns without any
        // callback.
        if (_curPayItem == null)
        {
            return;
        }

        HttpGetMode mode = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetPayCallbackUrl(), string.Empty);
        mode.AddParam("orderid", _curPayItem.orderid);
        mode.AddParam("uid", DataModule<DataUser>.instance.uin.ToString());
    }

    [Beebyte.Obfuscator.SkipRename]
    private void onCheckTransactionDone(string result)
    {
        WaitWindow.instance.hide();

        // Any non-empty result counts as success, and its content is not inspected.
        if (string.IsNullOrEmpty(result))
        {
            onFailed(PayFailedType.IOSTransaction, string.Empty);
            return;
        }

        onSucc();
    }

    //when recv
    private void onSendCheck(HttpResult ret, string result)
    {
        // Succ maps to success and TimeOut maps to timeout. Every other result is reported as an
        // unknown failure.
        if (ret == HttpResult.Succ)
        {
            onSucc();
        }
        else if (ret == HttpResult.TimeOut)
        {
            onTimeout();
        }
        else
        {
            onFailed(PayFailedType.Unkown, string.Empty);
        }
    }

    //when recv
    [Beebyte.Obfuscator.SkipRename]
    private void onTransactionFailed(string data)
    {
        // Convert.ToInt32 returns 0 for null and throws on non-numeric text. Only code 2 means
        // cancel, and every other code, listed or not, is a failure.
        int type = Convert.ToInt32(data);
        switch (type)
        {
            case 2:
                onCancel();
                break;
            case 0:
            case 1:
            case 3:
            case 4:
            default:
                onFailed(PayFailedType.Unkown, string.Empty);
                break;
        }
    }

    protected override bool onPay()
    {
        base.onPay();

        // Payment goes ahead only for a live item with a product id. A web-mode item opens its URL
        // in the in-app browser, and any other item just returns true.
        if (!SystemObjectEx.IsNullOrDestroyed(_curPayItem) && !string.IsNullOrEmpty(_curPayItem.productId))
        {
            if (_curPayItem.isWebMode)
            {
                MonoManagerBase<BrowersManager, IBrowersManager>.instance.showWebView(_curPayItem.webUrl);
                WaitWindow.instance.hide();
            }
            return true;
        }
        else
        {
            onFailed(PayFailedType.Unkown, string.Empty);
            return false;
        }
    }
		
	protected override bool getOrderId()
	{
		if (_curPayItem == null) 
		{
			return false;
		}

    	// The order URL is built from the item and written to the log.
    	string getOrderUrl = _curPayItem.getOrderidUrl(ManagerBase<URLManager, IURLManager>.instance.GetPayOrderidUrl());
        Debug.Log(getOrderUrl);

    	Singleton<LogManager, ILogManager>.instance.reqOrder(payItem);
		return true;
	}

    //obtain orderid
    [Beebyte.Obfuscator.SkipRename]
    private void onRecvOrderID(String result)
    {
        Debug.Log(result);

        // msg starts as the generic order-failure text. If parseOrderid fails, its out parameter
        // supplies the message shown instead.
        string msg = LanguageManager.getValue(130346);
        if (string.IsNullOrEmpty(result) || _curPayItem == null)
        {
            WaitWindow.instance.hide();
			MessageNotify.instance.showMessageNotify(msg, null);
            return;
        }
        if (!_curPayItem.parseOrderid(result, out msg))
        {
            WaitWindow.instance.hide();
			MessageNotify.instance.showMessageNotify(msg, null);        
            return;
        }
        Debug.Log("OrderId = "+_curPayItem.orderid);
        // onPay runs only after a valid order id has been parsed.
        onPay();
    }
}
}
