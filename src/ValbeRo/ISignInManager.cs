/*
 * Sign-in contract made of two request and receive pairs: the status query, and the sign-in itself
 * with its reward.
 */
using QWData;
using UnityEngine;

namespace ValbeRo
{
    public interface ISignInManager
    {
        //签到状态协议
        void SendSignInStatusReq();

        void OnRecvSignInStatus(SignInStatus info);

        //签到协议
        void SendSignInReq();

        void OnRecvSignIn(SignInReward info);
    }
}
