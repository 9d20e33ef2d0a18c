/*
 * Sends an activity draw request after checking that the player can pay the draw cost. If the
 * balance is enough, the request goes straight to the game server; otherwise a dialog offers a
 * recharge, and a successful payment sends the same draw. The draw arguments are kept on the
 * instance so that the dialog and payment callbacks, which run later, can reuse them. sendReq
 * skips the balance check.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ValbeRo;
using FishStructs;
using QWData;

namespace DaldaDor
{
    // 活动抽奖
    public class ReqActivityPrizeDraw : ReqmsgBase
    {
        /// <summary>
        /// Each instance has one request object, refilled with the player's uin and the activity id
        /// on each send.
        /// </summary>
        protoLotteryDrawRequest req = new protoLotteryDrawRequest();
        /// <summary>
        /// These are stored by check for the later callbacks: goPay reads rechargeId and onPaySucc
        /// reads actId.
        /// </summary>
        uint actId;
        Currency.CurrencyType costType;
        uint cost;
        uint rechargeId;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendRequest(uint actId)
        {
            req.uin = DataModule<DataUser>.instance.uin;
            req.actiId = actId;
            send(req, SEVER_TYPE.GAME_SERVER);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void reqDraw(uint actId, Currency.CurrencyType costType, uint cost, uint rechargeId)
        {
            ReqActivityPrizeDraw req = new ReqActivityPrizeDraw();
            req.check(actId, costType, cost, rechargeId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void sendReq(uint actId)
        {
            ReqActivityPrizeDraw req = new ReqActivityPrizeDraw();
            req.sendRequest(actId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void check(uint actId, Currency.CurrencyType costType, uint cost, uint rechargeId)
        {
            this.actId = actId;
            this.costType = costType;
            this.cost = cost;
            this.rechargeId = rechargeId;
            // The wait window stays up until the draw reply arrives, unless onNotEnough hides it
            // at once because the balance is short.
            WaitWindow.instance.show();

            if (Currency.isEnough(this.costType, this.cost))
            {
                sendRequest(this.actId);
            }
            else {
                onNotEnough(this.costType, this.rechargeId);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onNotEnough(Currency.CurrencyType costType, uint rechargeId)
        {
            WaitWindow.instance.hide();

            // The recharge item may not be loaded yet; in that case the list is fetched and the
            // lookup is retried inside the callback.
            VipRechargeItem item = VipRechargeManager.instance.getVipRechargeItem((int)rechargeId);
            if (item != null)
            {
                string message = string.Format(LanguageManager.getValue(180103009), Currency.getCurrency(costType).name, item.price);
                // 弹出提示框
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), goPay);
                MessageNotify.instance.showNotify(message, string.Empty, false, true);
            }
            else
            {
                // If the item is still missing after the refresh, no dialog appears and the draw
                // is simply dropped.
                VipRechargeManager.instance.ReqVipRechargeItems(VipRechargeType.NewDiamond, true, delegate(List<VipRechargeItem> o)
                {
                    item = VipRechargeManager.instance.getVipRechargeItem((int)rechargeId);
                    if (item != null)
                    {
                        string message = string.Format(LanguageManager.getValue(180103009), Currency.getCurrency(costType).name, item.price);
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.Cancel, LanguageManager.getValue(LanguageKeyDefine.Cancel), null);
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.OK, LanguageManager.getValue(LanguageKeyDefine.OK), goPay);
                        MessageNotify.instance.showNotify(message, string.Empty, false, true);
                    }
                });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void goPay()
        {
            WaitWindow.instance.show();
            int payFrom;
            IClientInfo info = ClientManager.instance.client;
            // The pay source depends on the platform: iOS uses the client's second SDK value and
            // other platforms use the first.
            if (GlobalTool.IsiOS())
            {
                payFrom = info.secondSdkPayFrom;
            }
            else {
                payFrom = info.firstSdkPayFrom;
            }

            // Only a success callback is passed; when it runs, the draw request is sent with the
            // stored actId.
            PaymentManger.instance.pay(new RechargeItem(rechargeId, RechargeType.Nomarl, payFrom, 0), onPaySucc);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onPaySucc(RechargeItem x)
        {
            sendRequest(actId);
        }
    }
}
