/*
 * Returns a new T on each call, so every packet gets its own handler instance.
 */
using UnityEngine.UI;

namespace ValbeRo
{
    internal class RecvMsgFactory<T> : IRecvMsgFactory where T : IRecvMsg, new()
    {
        public IRecvMsg create()
        {
            return new T();
        }
    }
}
