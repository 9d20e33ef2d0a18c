/*
 * Sends a request to enter one specific room on the game server for the local user. The wait
 * window is shown before sending and stays up until something else hides it.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;


namespace DaldaDor
{
    public class ReqEnterGame : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public ReqEnterGame() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req(uint roomid)
        {
            WaitWindow.instance.show(0f, false, null);

            IntoGameRequest msg = new IntoGameRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.room_id = roomid;
            msg.is_robot = 0;

            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }

}
