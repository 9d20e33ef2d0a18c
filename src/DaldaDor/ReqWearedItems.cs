/*
 * Sends a worn-items request to the game server for the current user. The uin is taken from
 * DataUser when the call is made, and no other field is set.
 */
using System.Runtime.CompilerServices;
using FishStructs;
using QWData;
using ValbeRo;

namespace DaldaDor
{
    public class ReqWearedItems : ReqmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Request()
        {
            protoWearedItemsRequest protos = new FishStructs.protoWearedItemsRequest();
            protos.uin = DataModule<DataUser>.instance.uin;
            send(protos, SEVER_TYPE.GAME_SERVER);
        }
    }
}
