/*
 * Holds trumpet state shared by TrumpetWindow and TrumpetController: the start mark and length of
 * the send cooldown, and the queue of received broadcast strings waiting to be shown.
 */
namespace QWData
{
    public class DataTrumpet : DataModule<DataTrumpet>
    {
        long _beginCoolTime;
        public long BeginCoolTime
        {
            get { return _beginCoolTime; }
            set { _beginCoolTime = value; }
        }

        int _coolDownTime;
        public int CoolDownTime
        {
            get { return _coolDownTime; }
            set { _coolDownTime = value; }
        }

        System.Collections.Queue _msgQueue = new System.Collections.Queue();
        public System.Collections.Queue MsgQueue
        {
            get { return _msgQueue; }
            set { _msgQueue = value; }
        }

        public override void onLogin()
        {
            base.onLogin();

            // Setting the start to the 1970 epoch means the elapsed span after login goes back
            // decades, so no earlier cooldown carries over. Pending messages are dropped as well.
            _beginCoolTime = new System.DateTime(1970, 1, 1, 0, 0, 0, 0).Ticks;
            
            _msgQueue.Clear();
        }
    }
}
