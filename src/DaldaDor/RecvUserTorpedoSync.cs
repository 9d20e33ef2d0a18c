/*
 * Turns a torpedo-item sync message into a UserUseItem holding the item type, the user's uin, the
 * gun id and one HitFishScore per killed fish. It then sends that object to
 * recvOtherUsePropsResponse listeners.
 */
using FishStructs;
using QWData;
using ValbeRo;
using System.Collections.Generic;

namespace DaldaDor
{
    /// <summary>
    /// 使用破片反馈
    /// </summary>
    public class HitFishScore
    {
        /// <summary>
        /// Id of a fish the item killed, paired below with the score the message reports for it.
        /// </summary>
        public uint fishId;
        public uint score;
    }
    public class UserUseItem
    {
        public uint ItemType;            //使用的道具类型
        public uint uin;
        public uint gunId;                    //子弹口径
        /// <summary>
        /// Starts empty and is filled in the order of the message's vecDeathFish.
        /// </summary>
        public List<HitFishScore> fishs = new List<HitFishScore>();
    }
    public class RecvUserTorpedoSync : RecvmsgBase
    {
        public RecvUserTorpedoSync()
            : base()
        {
        }

        protected override bool onRecv()
        {
            protoUseTorpedoItemSync protoSync = new protoUseTorpedoItemSync(msgdata);
            UserUseItem useItem = new UserUseItem();
            useItem.ItemType = protoSync.itemTypeId;
            useItem.uin = protoSync.uin;
            useItem.gunId = protoSync.gunId;
            // A gun id of 0 is replaced by 1, so listeners never receive 0.
            if (useItem.gunId == 0)
            {
                useItem.gunId = 1;
            }
            foreach (var v in protoSync.vecDeathFish)
            {
                HitFishScore hitFish = new HitFishScore();
                hitFish.fishId = v.fishid;
                hitFish.score = v.score;
                useItem.fishs.Add(hitFish);
            }
            EventSystem.sendEvent(Event_UI.recvOtherUsePropsResponse, useItem);
            return true;
        }
    }
}
