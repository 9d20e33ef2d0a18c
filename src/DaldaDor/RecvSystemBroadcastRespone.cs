/*
 * Routes a system broadcast by its type to the trumpet event or to the DataBroadcast queues,
 * skipping empty data in every case. Types 1 and 2 also need the TORPEDO switch value to be 1, and
 * type 5 needs the VIPTABLEROOM flag. Types outside 0 to 5 are dropped, and the handler returns
 * true regardless.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Runtime.CompilerServices;

namespace DaldaDor
{
    public class RecvSystemBroadcastRespone : RecvmsgBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RecvSystemBroadcastRespone() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool onRecv()
        {
            SystemBroadcastRespone respone = new SystemBroadcastRespone(base.msgdata);
            switch (respone.type)
            {
                case 0:
                    {
                        // Type 0, a player's trumpet message, goes to the trumpet banner.
                        if (!string.IsNullOrEmpty(respone.data))
                        {
                            EventSystem.sendEvent(Event_Commen.recvTrumpetBroad, respone.data);
                        }
                        break;
                    }
                case 1:
                    {
                        // The message is kept only when the switch value is exactly 1; any other
                        // value drops it.
                        if (!string.IsNullOrEmpty(respone.data) && (DataModule<DataSwitch>.instance.getValue(SwitchDefine.TORPEDO) == 1))
                        {
                            DataModule<DataBroadcast>.instance.addCatchFish(respone.data);
                            // Adding '|' makes Split give two parts, the second empty, so "X"
                            // becomes "X|" and fits the two-part mall format.
                            DataModule<DataBroadcast>.instance.addMall(respone.data + "|");
                        }
                        break;
                    }
                case 2:
                    {
                        if (!string.IsNullOrEmpty(respone.data) && (DataModule<DataSwitch>.instance.getValue(SwitchDefine.TORPEDO) == 1))
                        {
                            DataModule<DataBroadcast>.instance.addCatchFish(respone.data);
                            DataModule<DataBroadcast>.instance.addMall(respone.data + "|");
                        }
                        break;
                    }
                case 3:
                    {
                        // Type 3 goes only to the catch-fish queue, never to the mall queue.
                        if (!string.IsNullOrEmpty(respone.data))
                        {
                            DataModule<DataBroadcast>.instance.addCatchFish(respone.data);
                        }
                        break;
                    }
                case 4:
                    {
                        // Type 4 feeds both queues with no switch check.
                        if (!string.IsNullOrEmpty(respone.data))
                        {
                            DataModule<DataBroadcast>.instance.addCatchFish(respone.data);
                            DataModule<DataBroadcast>.instance.addMall(respone.data + "|");
                        }
                        break;
                    }
                case 5:
                    {
                        // SwitchFlag is called with false as its second argument, and the message
                        // is kept only when it returns true.
                        if (!string.IsNullOrEmpty(respone.data) && DataModule<DataSwitch>.instance.SwitchFlag(SwitchDefine.VIPTABLEROOM, false))
                        {
                            DataModule<DataBroadcast>.instance.addVipFish(respone.data);
                        }
                        break;
                    }
            }
            return true;
        }
    }
}
