/*
 * Decodes the sign-in reply into a SignInReward with the per-sign-in, streak and total amounts. It
 * then forwards the reward through SignInManager, which broadcasts it and does not store it.
 */
using FishStructs;
using QWData;
using ValbeRo;

public class RecvSignIn : RecvmsgBase
{
    protected override bool onRecv()
    {
        protoSignInRespone p = new protoSignInRespone(msgdata);

        SignInReward info = new SignInReward();

        info.signInReward = (int)p.signInReward;
        info.contiReward = (int)p.contiReward;
        info.totalReward = (int)p.totalReward;
        
        SignInManager.instance.OnRecvSignIn(info);

        return true;
    }
}
