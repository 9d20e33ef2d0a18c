/*
 * Handles the server reply to a reward claim. It parses the message bytes and passes the reply to
 * ActivitySevenDaysManager, which raises the UI event only for a zero result.
 */
namespace DaldaDor
{
    using FishStructs;
    using ValbeRo;
    using System.Runtime.CompilerServices;

    public class RecvSevenDaysReward : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            // Hidden before parsing, so a failed parse still closes the wait window.
            WaitWindow.instance.hide();
            protoReceiveNewbeeRewardResponse data = new protoReceiveNewbeeRewardResponse(this.msgdata);
            if (SystemObjectEx.IsNullOrDestroyed(data))
            {
                return false;
            }
            ManagerBase<ActivitySevenDaysManager, IActivitySevenDaysManager>.instance.OnRecvLoginReward(data);
            return true;
        }
    }
}
