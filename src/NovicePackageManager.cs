/*
 * Keeps the new-user gift flag current. After init registers for account-info updates, each update
 * re-requests the new-user gift status, but only while the user is still flagged new and the
 * NOVICEPACKS_V2 switch is on. OnRecvNewUserGiftInfo stores the flag on DataUser and sends a UI
 * event with a null payload.
 */
using ValbeRo;
using DaldaDor;
using QWData;

/// <summary>
/// 新手礼包，首次充值之后变为普通充值礼包
/// </summary>
public class NovicePackageManager : MonoManagerBase<NovicePackageManager, INovicePackageManager>, INovicePackageManager
{
    public override void init()
    {
        base.init();
        register(Event_Commen.recvUpdateAccountInfo, onPaySucceeded);
    }
  
    public void SendNewUserGiftReq()
    {
        ReqQueryNewUserGift req = ReqmsgBase.getNewItem<ReqQueryNewUserGift>();
        req.req();
    }

    public void OnRecvNewUserGiftInfo(bool isNewUser)
    {
        DataUser currentUser = DataModule<DataUser>.instance;
        currentUser.UserGiftInfo.isNewUser = isNewUser;
        EventSystem.sendEvent(Event_UI.recvNewUserGiftInfo, null);
    }

    private void onPaySucceeded(int id, object param)
    {
        //切换到普通礼包，首次充值后，此界面失效，切换到首充礼包界面②
        if (DataModule<DataUser>.instance.UserGiftInfo.isNewUser && DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.NOVICEPACKS_V2))
        {
          SendNewUserGiftReq();
        }
    }
}
