using ValbeRo;
using FishStructs;
using System.Runtime.CompilerServices;
/// <summary>
/// 请求服务器用户组列表
/// </summary>
namespace DaldaDor
{
	/// <summary>
	/// Asks the game server for the user group list.
	/// </summary>
	public class ReqYungroup : ReqmsgBase
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void req()
        {
            send(msg, SEVER_TYPE.GAME_SERVER);
        }
    }
}
