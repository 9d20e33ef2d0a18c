/*
 * Forwards the decoded skill duration notice as the payload of the recvPropsCDResponse UI event
 * and returns the base handler's result.
 */
using FishStructs;
using ValbeRo;
namespace DaldaDor
{
    public class RecvSkillCDTimeNotify : RecvmsgBase
    {
        public RecvSkillCDTimeNotify()
            : base()
        {
        }

        protected override bool onRecv()
        {
            EventSystem.sendEvent(Event_UI.recvPropsCDResponse, new protoUserSkillDurationNotify(msgdata));
            return base.onRecv();
        }
    }
}
