/*
 * Parses an incoming user-group response from the raw message data and passes its group list, as
 * an array, to YunIPManager.OnRecvGroup, which replaces the stored proxy groups; returns true.
 */
using ValbeRo;
using FishStructs;
using System.Runtime.CompilerServices;
/// <summary>
/// 接收服务器用户组列表
/// </summary>
namespace DaldaDor
{
	public class RecvYungroup : RecvmsgBase
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvYungroup()
		{
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
		{
			protoUserGroupResponse info = new protoUserGroupResponse(msgdata);
            MonoManagerBase<YunIPManager, IYunIPManager>.instance.OnRecvGroup(info.userGroupList.ToArray());

            return true;
		}
	}
}
