using FishStructs;
using ValbeRo;
using QWData;

namespace DaldaDor
{
    /// <summary>
    /// Sent on the game server connection and takes no arguments.
    /// </summary>
    public class ReqIdentificationStatus : ReqmsgBase
    {
        public void req()
        {
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
