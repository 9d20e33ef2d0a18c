/*
 * Handles the change-seat response. A nonzero result pops a confirm-only notice, and zero sends
 * the returned seatId through a userChgSeat event so listeners can move the user. The handler
 * always returns true.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
    public class RecvChangeSeat : RecvmsgBase
    {
        public RecvChangeSeat()
            : base()
        {

        }

        protected override bool onRecv()
        {
            var retInfo = new ChangeSeatRespone(msgdata);
            // Only result 0 is success. The seat id is ignored for any other value.
            if (retInfo.result != 0)
            {
                MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(LanguageKeyDefine.Confirm));
                MessageNotify.instance.showNotify(LanguageManager.getValue(150124), string.Empty, false, true);
            }
            else
            {
                EventSystem.sendEvent(Event_GAME.userChgSeat, retInfo.seatId);
            }
            return true;
        }
    }
}
