/*
 * Handles the server reply to the seven-day login-info request. It parses the message bytes and
 * passes the reply to ActivitySevenDaysManager, returning false when parsing yields a null or
 * destroyed object.
 */
namespace DaldaDor
{
    using FishStructs;
    using ValbeRo;
    using System.Runtime.CompilerServices;

    public class RecvSevenDaysLoginData : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            // Hidden before parsing, so the wait window closes even when this returns false.
            WaitWindow.instance.hide();
            protoNewbeeLoginInfoResponse data = new protoNewbeeLoginInfoResponse(this.msgdata);
            if (SystemObjectEx.IsNullOrDestroyed(data))
            {
                return false;
            }
            ManagerBase<ActivitySevenDaysManager, IActivitySevenDaysManager>.instance.OnRecvLoginData(data);
            return true;
        }
    }
}
