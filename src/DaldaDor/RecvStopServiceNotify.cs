/*
 * Reads a stop-service notice from the packet and shows its note through MessageNotify, passing
 * null as the second argument.
 */
namespace DaldaDor
{
    using FishStructs;
    using ValbeRo;
    using System.Runtime.CompilerServices;

    public class RecvStopServiceNotify : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvStopServiceNotify() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            StopServerNotice notice = new StopServerNotice(base.msgdata);
            MessageNotify.instance.showMessageNotify(notice.note, null);
            return true;
        }
    }
}
