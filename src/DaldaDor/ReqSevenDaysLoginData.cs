/*
 * Sends a request for the current user's seven-day login info to the game server, showing a wait
 * window that the matching reply handler hides.
 */
namespace DaldaDor
{
    using FishStructs;
    using QWData;
    using ValbeRo;
    using System.Runtime.CompilerServices;

    public class ReqSevenDaysLoginData : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req()
        {
            WaitWindow.instance.show(0f, false, null);
            protoNewbeeLoginInfoRequest obj = new protoNewbeeLoginInfoRequest();
            obj.uin = DataModule<DataUser>.instance.uin;
            this.send(obj, SEVER_TYPE.GAME_SERVER);
        }
    }
}
