/*
 * Stores the auction rule text from the reply in the shared auction data and hides the waiting
 * window. It then raises the help-content event, so listeners read text that is already stored.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 返回拍卖行帮助内容
    /// </summary>
    public class RecvAuctionHelpContent : RecvmsgBase
    {
        public RecvAuctionHelpContent()
        {
        }

        protected override bool onRecv()
        {
            var auctionRule = new protoRspGetAuctionRule(msgdata);

            DataModule<DataAuction>.instance.helpContent = auctionRule.rule;

            WaitWindow.instance.hide();
            EventSystem.sendEvent(Event_UI.recvAuctionHelpContent);

            return true;
        }
    }
}
