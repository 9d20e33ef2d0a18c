/*
 * Sends a nickname request to the game server for whichever uin the caller passes, which need not
 * be the current user's.
 */
using System.Runtime.CompilerServices;
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqUserNick : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Request(uint uin)
        {
            var protos = new protoUserNickRequest();
            protos.uin = uin;
            send(protos, SEVER_TYPE.GAME_SERVER);
        }
    }
}
