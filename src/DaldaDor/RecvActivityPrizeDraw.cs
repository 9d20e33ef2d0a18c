/*
 * Handles the server's reply to an activity draw: it parses the message bytes, hides the wait
 * window, and then either broadcasts the parsed reply as an event or shows a localized error
 * chosen by the result code.
 */
using System.Runtime.CompilerServices;
using ValbeRo;
using QWData;
using FishStructs;

namespace DaldaDor
{
    /// <summary>
    /// 处理返回活动抽奖请求
    /// </summary>
    public class RecvActivityPrizeDraw : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvActivityPrizeDraw()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            protoLotteryDrawResponse msg = new protoLotteryDrawResponse(msgdata);

            WaitWindow.instance.hide();
            // Zero means success; any other value is passed straight to LanguageManager as the key
            // for the error text.
            if (msg.result == 0)
            {
                onSucc(msg);
            }
            else
            {
                MessageNotify.instance.showMessageNotify(LanguageManager.getValue(msg.result), null);
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void onSucc(FishStructs.protoLotteryDrawResponse msg)
        {
            EventSystem.sendEvent(Event_Activity.recvActivityDraw, msg);
        }
    }
}
