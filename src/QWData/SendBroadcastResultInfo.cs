/*
 * Carries a broadcast send result code and a cool-down value.
 */
using UnityEngine;

namespace QWData
{
    public class SendBroadcastResultInfo
    {
        public int result;
        public uint coolCd;
    }
}
