/*
 * Result codes for publishing a message, with 0 meaning success.
 */
namespace QWData
{
    public enum PublishMsgResult
    {
        succeed = 0,
        sensitive = 1,
        noEnoughMoney = 2,
        sysErr = 3,
    }
}
