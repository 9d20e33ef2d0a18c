/*
 * Decodes a change-seat response from msgdata. A nonzero result shows a notice with only a confirm
 * button, while a zero result broadcasts the new seat id as a userChgSeat event. onRecv returns
 * true either way.
 */
using ValbeRo;
using FishStructs;

namespace DaldaDor
{
	public class RecChangeSeat:RecvmsgBase
	{
		public RecChangeSeat():base()
		{
			
		}

        protected override bool onRecv()
        {
            var retInfo = new ChangeSeatRespone(msgdata);
            // Any nonzero result counts as failure, and in that case seatId is never forwarded.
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
