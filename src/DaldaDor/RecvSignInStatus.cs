/*
 * Decodes the sign-in status reply, closes the wait window that ReqSignInStatus opened, copies the
 * counters into a SignInStatus and passes it to SignInManager to store.
 */
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class RecvSignInStatus : RecvmsgBase
    {
        protected override bool onRecv()
        {
            WaitWindow.instance.hide();

            protoQuerySignInRespone p = new protoQuerySignInRespone(msgdata);

            SignInStatus info = new SignInStatus();
            info.contiTimes = (int)p.contiTimes;
            info.totalTimes = (int)p.totalTimes;
            info.detail = (int)p.detail;
            info.nowTime = p.nowtime;
            
            SignInManager.instance.OnRecvSignInStatus(info);
            return true;
        }
    }
}
