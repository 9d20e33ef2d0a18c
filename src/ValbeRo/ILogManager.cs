/*
 * Logging contract that is itself a log writer and an event writer. It holds added writers,
 * filters by level and per-level switches, and records login, payment, shop, exchange and
 * disconnect events.
 */
using LanvoVex;
using ValbeRo;
using QWData;

namespace ValbeRo
{
    public interface ILogManager : ILogWriter, IEventWriter
    {
        LOG_LEVEL level
        {
            set;
            get;
        }

        /// <summary>
        /// Format-style overload that takes params args, alongside the plain string writeLog
        /// inherited from ILogWriter.
        /// </summary>
        void writeLog(LOG_LEVEL level, string format, params object[] args);

        void addLogWriter(ILogWriter writer);

        void addEventWriter(IEventWriter writer);

        void removeLogWriter(ILogWriter writer);

        void removeEventWriter(IEventWriter writer);

        void SetLevelSwitch(LOG_LEVEL level, bool flag);
        bool GetLevelSwitch(LOG_LEVEL level);


        void LoginSucc();

        void LoginFailed(string uin,string account);

        void BindSucc();
        
        void openMall();

        void openNoice();

        void openVipPackage();

        void reqOrder(PayItem data);

        void reqOrderFailed(PayItem data, string errMsg);

        void paySucc(PayItem data);

        void payFailed(PayItem data,PayFailedType type, string failReason = "");        

        void payCancel(PayItem data);

        void payStart(PayItem data);

        void openMysteryShop();


        void reqExchange(GoodsModel good);

        void exchangeSucc();

        void exchangeFailed(string reason);

        void exchangeCancel();
        


        void onDisconnect(string error = "");


    }

    /// <summary>
    /// Single-method sink, the type that addLogWriter and removeLogWriter accept.
    /// </summary>
    public interface ILogWriter
    {
        void writeLog(LOG_LEVEL level, string msg);
    }
}
