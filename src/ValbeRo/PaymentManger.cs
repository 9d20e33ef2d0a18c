/*
 * Runs in-app purchases through the SDK's pay interface and opens purchase windows. pay stores an
 * optional success callback under the item's id and hands the item to the SDK, remembering it as
 * curRecharge. When RecvRechargeEx raises recvRechargeEx, onRecvRechargeEx matches the reply's
 * recharge_id against curRecharge and runs the callback once. init must run first so that the
 * event is registered and the product table is loaded. GoChargeGuide and GoCharge choose a window
 * from user state and feature switches.
 */
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;
using System.Runtime.CompilerServices;
namespace ValbeRo
{
    public class PaymentManger : MonoManagerBase<PaymentManger, IPaymentManger>, IPaymentManger
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void init()
        {
            register(Event_Commen.recvRechargeEx, new onEventFunc(onRecvRechargeEx));
            base.init();
            ProductIdMgr.read();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool pay(RechargeItem rechargeItem)
        {
            return pay(rechargeItem, null);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool pay(RechargeItem rechargeItem, PayOnSuccCallback func)
        {
            // Clearing first means only the latest purchase can receive a callback; an earlier
            // purchase still in progress loses its callback.
            callbackDict.Clear();
            callbackDict[rechargeItem.id] = func;
            goPay(rechargeItem);
            // True is returned even when goPay stops early because no SDK or pay interface exists.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void onRecvRechargeEx(int id, object param)
        {
            var rsp = param as FishStructs.RechargeResponeEx;
            if (rsp == null)
                return;
            if (curRecharge == null)
                return;
            // Replies for any other recharge, or replies that arrive when no purchase was started,
            // are ignored.
            if (curRecharge.id != rsp.recharge_id)
                return;
            if (callbackDict.ContainsKey(curRecharge.id))
            {
                if (callbackDict[curRecharge.id] != null)
                {
                    // The callback receives the item that was paid for and is then removed, so a
                    // repeated reply does not run it again. A null callback stays stored until the
                    // next pay clears the dictionary.
                    callbackDict[curRecharge.id].Invoke(curRecharge);
                    callbackDict.Remove(curRecharge.id);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void goPay(RechargeItem rechargeItem)
        {
            if(SdkManager.instance.Sdk.IsNullOrDestroyed())
                return;
            IPay pay = SdkManager.instance.Sdk.getPay();            
            if (pay.IsNullOrDestroyed())
                return;
            // curRecharge is set only once the SDK is available, so an early return keeps the
            // previous item.
            curRecharge = rechargeItem;
            pay.pay(rechargeItem);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool showUserPayPanel(RechargeItem rechargeItem)
        {
            bool r = QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.IOS_CHARGE_TYPE, false);
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GoChargeGuide()
        {
            //新手大礼包
            if (QWData.DataModule<QWData.DataUser>.instance.UserGiftInfo.isNewUser)
            {
                if (QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.NOVICEPACKS_V2, false))
                {
                    // A new user with the V2 switch on returns here whether or not the window was
                    // created, with no fallback to the daily package.
                    return (WindowManager.CreateWindow<NovicePackageWindow_v2>()).IsNullOrDestroyed() == false;
                }
            }
            if (!QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.DAILY_PACKAGE, false))
            {
                return false;
            }
            return (WindowManager.CreateWindow<DailyPackageWindow>()).IsNullOrDestroyed() == false;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GoCharge()
        {
            //新手大礼包
            if (QWData.DataModule<QWData.DataUser>.instance.UserGiftInfo.isNewUser)
            {
                if (QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.NOVICEPACKS_V2, false))
                {
                    return (WindowManager.CreateWindow<NovicePackageWindow_v2>()).IsNullOrDestroyed() == false;
                }
            }
            if (!QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.SHOP_BUTTON, false))
            {
                return false;
            }
            return (WindowManager.CreateWindow<MallWindow>()).IsNullOrDestroyed() == false;
        }

        private RechargeItem curRecharge;
        private Dictionary<uint, PayOnSuccCallback> callbackDict = new Dictionary<uint, PayOnSuccCallback>();
    }
}
