/*
 * A request method and a receive handler for the new-user gift; the reply carries a new-user flag.
 */
namespace ValbeRo
{
    /// <summary>
    ///  新手礼包
    /// </summary>
    public interface INovicePackageManager
    {
        void SendNewUserGiftReq();

        void OnRecvNewUserGiftInfo(bool isNewUser);
    }
}
