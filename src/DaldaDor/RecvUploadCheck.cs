using ValbeRo;


namespace DaldaDor
{
    public class RecvUploadCheck : RecvmsgBase
    {
        override protected bool onRecv()
        {
            FishStructs.protoRspGetUploadToken msg = new FishStructs.protoRspGetUploadToken(msgdata);
            // A token is passed on only when result is 0 and the token is non-empty; every other
            // case falls through to the desc notice.
            if (msg.result == 0)
            {
                if (!StringTools.IsNullOrEmpty(msg.token))
                {
                    EventSystem.sendEvent(Event_Hall.recvUploadCheck, msg.token);

                    return true;
                }
            }

            // The wait window is hidden on every failure; the notice shows only when desc is
            // non-empty.
            if (!StringTools.IsNullOrEmpty(msg.desc))
            {
                MessageNotify.instance.showMessageNotify(msg.desc,null);
            }
            WaitWindow.instance.hide();

            return true;
        }
    }
}
