/*
 * Produces request messages of type T through ReqmsgBase.getNewItem.
 */
using UnityEngine.UI;

namespace ValbeRo
{
    public class ReqMsgFactory<T> : IReqMsgFactory where T : ReqmsgBase, new()
    {
        public ReqmsgBase getMsg()
        {
            return ReqmsgBase.getNewItem<T>() as ReqmsgBase;
        }
    }
}
