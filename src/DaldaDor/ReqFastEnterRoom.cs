/*
 * Asks the game server to place the local user in a room, sending the user's uin with game_typeid
 * 0. The wait window is shown before the request goes out.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;


namespace DaldaDor
{
    public class ReqFastEnterRoom : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] public ReqFastEnterRoom() : base() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req()
        {
            WaitWindow.instance.show(0f, false, null);

            FastIntoRoomRequest msg = new FastIntoRoomRequest();
            msg.uin = DataModule<DataUser>.instance.uin;
            msg.game_typeid = 0;

            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
