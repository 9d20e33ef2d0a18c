/*
 * Decodes the update server's switch reply, stores its switch entries through the switch manager,
 * then tells the update manager to finish.
 */
using ValbeRo;

namespace DaldaDor
{
    public class RecvUpdateSwitchResp : RecvmsgBase
    {

        protected override bool onRecv()
        {
            FishStructs.UpdateSvrSwitchRespone smg = new FishStructs.UpdateSvrSwitchRespone(msgdata);
            ManagerBase<SwitchManager, ISwitchManager>.instance.OnRecvSwitch(smg.data.ToArray(), SEVER_TYPE.UPDATE_SERVER);
            MonoManagerBase<UpdateManager, IUpdateManager>.instance.finish();
            return true;
        }
    }
}
