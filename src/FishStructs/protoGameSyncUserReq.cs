/*
 * Batch user-sync request tagged with gamesvrId and carrying a list of UserSyncInfo records.
 * packData writes the header, gamesvrId and a uint count, then uin, clientIp, sessionId, proxyId
 * and create_time for each record, then the tail. getData reads the same sequence, creating one
 * UserSyncInfo per record and appending it to vecSyncInfo.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

namespace FishStructs
{
    public class protoGameSyncUserReq : MsgHead
    {
        public uint gamesvrId;

        public List<UserSyncInfo> vecSyncInfo = new List<UserSyncInfo>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void packData(ByteArray ba)
        {
            packHeader(ba);
            ba.write(gamesvrId);
            // The count comes before the records so the reader knows how many five-field groups
            // follow; with two users it writes 2, then ten fields.
            uint num = (uint)vecSyncInfo.Count;
            ba.write(num);
            foreach (UserSyncInfo current in vecSyncInfo)
            {
                ba.write(current.uin);
                ba.write(current.clientIp);
                ba.write(current.sessionId);
                ba.write(current.proxyId);
                ba.write(current.create_time);
            }
            packTail(ba);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void getData(ByteArray ba)
        {
            getHeader(ba);
            ba.read(ref gamesvrId);
            uint num = 0u;
            ba.read(ref num);
            for (uint num2 = 0u; num2 < num; num2++)
            {
                // A fresh UserSyncInfo is created for every record, so each list element receives
                // its own values.
                UserSyncInfo item = new UserSyncInfo();
                ba.read(ref item.uin);
                ba.read(ref item.clientIp);
                ba.read(ref item.sessionId);
                ba.read(ref item.proxyId);
                ba.read(ref item.create_time);
                vecSyncInfo.Add(item);
            }
        }
    }
}
