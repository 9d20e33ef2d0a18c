/*
 * Runs one recharge purchase as a Unity component. pay stores the RechargeItem, asks the account
 * manager whether recharge is allowed, builds a PayItem and sends the order-id GET with a 30
 * argument, showing a wait window. onGetOrderId hides the window and either calls onPay, which
 * subclasses override to start the real payment, or logs and shows the error. onTimeout, onFailed,
 * onSucc and onCancel each log, notify and end in onFinish, which drops the PayItem and destroys
 * the component.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

namespace ValbeRo
{
	public abstract class PayBase : QWMonoBehaviour, IPay {
        protected PayItem _curPayItem;
        protected RechargeItem _rechargeItem;
        protected bool _inited = false;

        public PayItem payItem {
            get { return _curPayItem; }
        }

        public RechargeItem rechargeItem
        {
            get { return _rechargeItem; }
        }

        void Awake()
        {
        }

        /// <summary>
        /// rechargeItem must be non-null; it is kept for the whole purchase, including after
        /// onFinish.
        /// </summary>
        public void pay(RechargeItem rechargeItem) {
            _rechargeItem = rechargeItem;
            checkRecharge(_rechargeItem.id);
        }

        protected virtual int init() {
            return 1;
        }

        /// <summary>
        /// If recharge is refused or the order cannot be created, it returns before the wait window
        /// appears, so onGetOrderId is not reached to hide it.
        /// </summary>
        private void checkRecharge(uint rechargeId) {
            if (!(ManagerBase<AccountManger, IAccountManger>.instance.CanRecharge())) {
                return;
            }
            if (!creatOrder()) {
                return;
            }
            WaitWindow.instance.show();
        }

        private bool creatOrder() {
            _curPayItem = new PayItem();

            if (!_curPayItem.init(_rechargeItem))
            {
                return false;
            }
            return getOrderId();
        }

        /// <summary>
        /// Returns true once the request is queued, before any reply; the order is logged right
        /// after dispatch.
        /// </summary>
        protected virtual bool getOrderId() {
            if (_curPayItem == null) {
                return false;
            }
            string url = _curPayItem.getOrderidUrl(ManagerBase<URLManager, IURLManager>.instance.GetPayOrderidUrl());
            Debug.Log(url);
            MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 30, onGetOrderId);

            Singleton<LogManager, ILogManager>.instance.reqOrder(payItem);
            return true;
        }

        protected void onGetOrderId(HttpResult ret, string result) {
            string strError = LanguageManager.getValue(130346);
            Debug.Log(result);
            WaitWindow.instance.hide();
            // The do/while(false) lets either check break out to the single failure path below.
            do
            {
                if (ret != HttpResult.Succ || _curPayItem == null)
                {
                    break;
                }

                // On HTTP failure strError keeps the generic text; otherwise parseOrderid supplies
                // the message.
                if (!_curPayItem.parseOrderid(result, out strError))
                {
                    break;
                }

                Debug.Log("OrderId = " + _curPayItem.orderid);
                onPay();
                return;

            } while (false);

            Singleton<LogManager, ILogManager>.instance.reqOrderFailed(payItem, strError);
            MessageNotify.instance.showMessageNotify(strError);
        }

        /// <summary>
        /// Overrides should call this to keep the payStart log.
        /// </summary>
        protected virtual bool onPay() {
            Singleton<LogManager, ILogManager>.instance.payStart(payItem);
            return false;
        }

        public virtual void Release() {
            UnityEngine.Object.Destroy(this);
        }

        protected void onTimeout() {
            Singleton<LogManager, ILogManager>.instance.payFailed(payItem, PayFailedType.TimeOut, string.Empty);
            MessageNotify.instance.showMessageNotify(LanguageManager.getValue(160017));
            onFinish(PayItem.STATUS.TimeOut);
        }

        protected void onFailed(PayFailedType type, string failReason = "") {
			Singleton<LogManager, ILogManager>.instance.payFailed (payItem, type, failReason);
			MessageNotify.instance.showMessageNotify (LanguageManager.getValue (150101));
            onFinish(PayItem.STATUS.Error);
		}

        protected void onSucc() {
			Singleton<LogManager, ILogManager>.instance.paySucc (payItem);
			MessageNotify.instance.showMessageNotify (LanguageManager.getValue (150094));
            onFinish(PayItem.STATUS.Succ);

            if (_rechargeItem.type == RechargeType.VipPackage || _rechargeItem.type == RechargeType.NovicePackage)
            {
                // Runs after onFinish has nulled the PayItem; it uses _rechargeItem, which is
                // still held.
                DaldaDor.ReqPayResult.sendRequest(_rechargeItem.id);
            }
		}

		protected void onCancel() {
			Singleton<LogManager, ILogManager>.instance.payCancel (payItem);
			MessageNotify.instance.showMessageNotify (LanguageManager.getValue (160018));
            onFinish(PayItem.STATUS.Canecel);
		}

        /// <summary>
        /// Call once per purchase: _curPayItem is null afterwards, and Release destroys this
        /// component.
        /// </summary>
        private void onFinish(PayItem.STATUS status)
        {
            _curPayItem.status = status;
            _curPayItem.Release();
            _curPayItem = null;
            Release();
        }
	}
}
