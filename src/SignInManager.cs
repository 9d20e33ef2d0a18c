/*
 * Drives the sign-in flow. Its init loads the activity lists, its send methods issue the status
 * and sign-in requests, and its receive handlers, called from the reply classes, publish UI
 * events.
 */
using FishStructs;
using QWData;
using ValbeRo;
using DaldaDor;
using UnityEngine;

public class SignInManager : MonoManagerBase<SignInManager,ISignInManager>,ISignInManager
{
    #region ManagerBase
    public override void init()
    {
        base.init();
        
        DataSignIn.instance.InitSignInActivityList();
    }
    #endregion
    
    #region ISignInManager

    public void SendSignInStatusReq()
    {
        ReqSignInStatus request = ReqmsgBase.getNewItem<ReqSignInStatus>();
        request.req();
    }

    public void OnRecvSignInStatus(SignInStatus info)
    {
        // Stores the status before the event fires, so listeners reading DataSignIn see the new
        // value.
        DataSignIn.instance.SignInStatus = info;
        EventSystem.sendEvent(Event_UI.recvSignInStatus, null);
    }

    public void SendSignInReq()
    {
        ReqSignIn request = ReqmsgBase.getNewItem<ReqSignIn>();
        request.req();
    }

    public void OnRecvSignIn(SignInReward info)
    {
        // The reward is passed only as the event payload and is not stored anywhere.
        EventSystem.sendEvent(Event_UI.recvSignIn, info);
    }
    #endregion
}
