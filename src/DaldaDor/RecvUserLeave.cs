/*
 * Accepts a user-leave message and reports it as handled, without reading msgdata or changing room
 * state.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// 有成员离开房间
    /// </summary>
    public class RecvUserLeave : RecvmsgBase
    {
        public RecvUserLeave()
            : base()
        {
        }

        protected override bool onRecv()
        {
            return true;
        }
    }
}
