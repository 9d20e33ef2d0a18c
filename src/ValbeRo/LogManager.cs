/*
 * A central logging and analytics hub. Log calls pass a minimum-level check and a per-level
 * switch, then go to every registered log writer, starting with a Unity console writer added at
 * init. Hooks for login, phone binding, purchases and mystery-shop exchanges build key/value
 * EventData payloads from the user and client singletons. They broadcast these to registered event
 * writers and report the same step to the QWEventWriterManager singleton. The exchange hooks share
 * one remembered goods item, so reqExchange must come before its result call.
 */
using QWData;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    public class LogManager : Singleton<LogManager, ILogManager>, ILogManager, ILogWriter, IEventWriter
    {
        /// <summary>
        /// Per-level on/off switches; a level absent from the dictionary counts as enabled, so only
        /// levels explicitly switched off are muted.
        /// </summary>
        private Dictionary<LOG_LEVEL, bool> _levelDict = new Dictionary<LOG_LEVEL, bool>();
        /// <summary>
        /// Writers receive every message that passes both filters, in the order they were added;
        /// adding the same writer twice makes it write twice.
        /// </summary>
        private List<ILogWriter> _logerList = new List<ILogWriter>();
        /// <summary>
        /// Starts empty, so writeEvent does nothing until some writer is registered with
        /// addEventWriter.
        /// </summary>
        private List<IEventWriter> _eventerList = new List<IEventWriter>();
        /// <summary>
        /// Minimum level threshold compared against each message's enum value; left unset it holds
        /// the enum's default value.
        /// </summary>
        private LOG_LEVEL _level;
        /// <summary>
        /// Goods item from the most recent reqExchange; it is only ever overwritten, never cleared,
        /// so every later result call reports against it.
        /// </summary>
        private GoodsModel _curGoodsModel;

        protected override void init()
        {
            // Clearing the switches re-enables every level, and the console writer is added so log
            // output reaches Unity without further setup.
            this._levelDict.Clear();
            this.addLogWriter(new UintyConsoleWrite());
        }

        public static void initDebug(bool flag)
        {
            // This applies to Unity's own logger, so turning it off also silences the console
            // writer's Debug.Log calls regardless of LogManager's filters.
            UnityEngine.Debug.developerConsoleVisible = flag;
            UnityEngine.Debug.logger.logEnabled = flag;
        }

        public LOG_LEVEL level
        {
            get { return this._level; }
            set { this._level = value; }
        }

        #region Event
        public void writeEvent(string name, string dataKey = "", EventData data = null)
        {
            for (int i = 0; i != this._eventerList.Count;i++ )
                this._eventerList[i].writeEvent(name, dataKey, data);
        }
        #endregion

        #region ILogWriter
        public void addLogWriter(ILogWriter writer)
        {
            this._logerList.Add(writer);
        }

        public void addEventWriter(IEventWriter writer)
        {
            this._eventerList.Add(writer);
        }

        public void removeLogWriter(ILogWriter writer)
        {
            this._logerList.Remove(writer);
        }

        public void removeEventWriter(IEventWriter writer)
        {
            this._eventerList.Remove(writer);
        }

        #region ILogWriter
        public void writeLog(LOG_LEVEL level, string msg)
        {
            // The threshold check comes first, so a message below _level is dropped. A level
            // switched off via SetLevelSwitch is dropped next.
            if (level < this._level)
                return;
            if (false == this.GetLevelSwitch(level))
                return;

            int count = this._logerList.Count;
            for (int i = 0; i < count;++i )
            {
                this._logerList[i].writeLog(level, msg);
            }
        }

        public void writeLog(LOG_LEVEL level, string format, params object[] args)
        {
            this.writeLog(level, string.Format(format, args));
        }
        #endregion
        #endregion

        #region ILogManager
        public void SetLevelSwitch(LOG_LEVEL level, bool flag)
        {
            this._levelDict[level] = flag;
        }

        public bool GetLevelSwitch(LOG_LEVEL level)
        {
            if (!this._levelDict.ContainsKey(level))
                return true;
            return this._levelDict[level];
        }
        #endregion 

        #region IQWEventWriter
        public void LoginSucc()
        {
            // The event payload is built and broadcast first. The same success is then reported to
            // the event writer manager, with the uin converted to text.
            var data = new EventData();
            data.addData("role_id", DataModule<DataUser>.instance.uin);
            data.addData("NICK", DataModule<DataUser>.instance.nick);       //昵称
            data.addData("CLIENT_IP", Singleton<ClientInfo>.instance.strIp);//ip
            data.addData("DEVICE_ID", Singleton<ClientInfo>.instance.deviceId); //设备ID
            writeEvent("Login", "Login", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onLoginResult(DataModule<DataUser>.instance.uin.ToString(), DataModule<DataUser>.instance.account, QWEventWriterResult.Succ);
        }

        public void LoginFailed(string uin, string account)
        {
            // Failure is reported only to the manager; unlike LoginSucc, no EventData is broadcast
            // to event writers.
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onLoginResult(uin, account, QWEventWriterResult.Failed);
        }

        public void BindSucc()
        {
            var data = new EventData();
            data.addData("MOBILE", DataModule<DataUser>.instance.mobile);
            writeEvent("BindSucced", "BindSucced", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onBindPhone(DataModule<DataUser>.instance.mobile);
        }

        #region 购买
        public void openMall()
        {
            // openMall, openNoice and openVipPackage all report the same pay-open step, so the
            // manager cannot tell which entry point was used.
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPayStepOpen();
        }

        public void openNoice()
        {
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPayStepOpen();
        }

        public void openVipPackage()
        {
            ManagerBase<QWEventWriterManager,IQWEventWriterManager>.instance.onPayStepOpen();
        }

        public void reqOrder(PayItem data)
        {
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPayStepReqOrder(data);
        }

        public void reqOrderFailed(PayItem data, string errMsg)
        {
            OnPayLog("PayFailed", "PayFailed", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPayStepOrderResult(data, QWEventWriterResult.Failed, errMsg);
        }

        public void payStart(PayItem data)
        {
            OnPayLog("PayStart", "PayStart", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPayStepOnPay(data);
        }

        public void paySucc(PayItem data)
        {
            OnPayLog("PaySucced", "PaySucced", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPaySteOnPayResult(data, QWEventWriterResult.Succ, string.Empty);
        }

        public void payFailed(PayItem data, PayFailedType type, string failReason = "")
        {
            // Combines the failure type with the reason: type T with reason "timeout" becomes
            // "T:timeout", and an empty reason leaves just the type name.
            if(!StringTools.IsNullOrEmpty(failReason))
                failReason = string.Format("{0}:{1}", type, failReason);
            else
            {
                failReason = type.ToString();
            }
            OnPayLog("PayFailed", "PayFailed", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPaySteOnPayResult(data, QWEventWriterResult.Failed, failReason);
        }

        public void payCancel(PayItem data)
        {
            OnPayLog("PayCancel", "PayCancel", data);

            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onPaySteOnPayResult(data, QWEventWriterResult.Cancel, string.Empty);
        }

        private void OnPayLog(string type, string key, PayItem data)
        {
            var eData = new EventData();
            eData.addData("PAY_ORDER_ID", data.orderid);         //订单编号
            eData.addData("PAY_IAPID", data.itemId);             //cf表配置的中定义的唯一ID。
            eData.addData("PAY_PAYMENT_TYPE", data.PayFrom);     //支付类型 IAP、WECHAT、QQ、ALIPAY
            // The amount is sent in hundredths of the price, so a price of 6 gives 600.
            eData.addData("PAY_AMOUNT", data.price*100);		        //订单金额，单位分
            eData.addData("PAY_CHANNEL", data.PayFrom);          //IAP、Cash
            eData.addData("PAY_CURRENCY_TYPE", data.currencyType);   //钻石、彩票
            eData.addData("role_id", DataModule<DataUser>.instance.uin);
            eData.addData("NICK", DataModule<DataUser>.instance.nick);       //昵称
            eData.addData("ITEM_NAME", data.name);		    //名字
            writeEvent(type, key, eData);
        }
        #endregion

        #region 神秘商店
        public void openMysteryShop()
        {
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onMysteryShopStepOpen();
        }

        public void reqExchange(GoodsModel good)
        {
            // Remembered so exchangeSucc, exchangeFailed and exchangeCancel can report against
            // this item without being passed it.
            _curGoodsModel = good;
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.reqExchange(_curGoodsModel);
        }

        public void exchangeSucc()
        {
            // Without a prior reqExchange there is no item to report, so the result is silently
            // dropped.
            if(_curGoodsModel == null)
                return;
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.exchangeResult(_curGoodsModel, QWEventWriterResult.Succ, string.Empty);
        }

        public void exchangeFailed(string reason)
        {
            if (_curGoodsModel == null)
                return;
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.exchangeResult(_curGoodsModel, QWEventWriterResult.Failed, reason);
        }

        public void exchangeCancel()
        {
            if (_curGoodsModel == null)
                return;
            ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.exchangeResult(_curGoodsModel, QWEventWriterResult.Cancel, string.Empty);
        }
        #endregion

        public void onDisconnect(string error = "")
        {
            // Only reported when a user is logged in, judged by a positive uin.
            if (DataModule<DataUser>.instance.uin > 0)
                ManagerBase<QWEventWriterManager, IQWEventWriterManager>.instance.onDisconnect(error);
        }
        #endregion
    }
}
