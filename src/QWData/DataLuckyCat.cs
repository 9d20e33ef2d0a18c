/*
 * Holds the lucky-cat activity state in a singleton data module and defines the messages that move
 * it to and from the game server. Request classes build a protocol message carrying the user's uin
 * and send it. Receive classes parse the response, store it in DataLuckyCat and then raise the
 * matching Event_Activity event for the panel. A draw sends the cost stored from the last info or
 * draw response. Its response decrements leftTimes, stores the next cost and turns the reward id
 * into a message text.
 */
using System.Collections.Generic;
using UnityEngine;
using ValbeRo;
using QWData;
using DaldaDor;

namespace QWData
{
    public class DataLuckyCat : DataModule<DataLuckyCat>
    {
        public Currency.CurrencyType costType;
        public uint rechargeid;
        public uint cost;
        public string bgUrl;
        public int leftTimes;
        public List<uint> rewardIds;
        public Currency costCurrency;
        public string message;
        public List<string> records;
        public void reqLuckyCatInfo()
        {
            DaldaDor.ReqLuckyCatPrizes.sendReq();
        }

        public void recvLuckyCatInfo(FishStructs.protoFortuneCatInfoResponse msg)
        {
            costType = (Currency.CurrencyType)(int)msg.costType;
            costCurrency = Currency.getCurrency(msg.costType);
            cost = msg.cost;
            leftTimes = (int)msg.leftTimes;
            // The panel matches positions in this list to its prize labels.
            rewardIds = msg.vecRewardInfo;
            bgUrl = msg.url;
            rechargeid = msg.rechargeId;
        }

        public void reqPrizeDraw(uint actId)
        {
            // Sends the cost values stored by recvLuckyCatInfo or the previous draw response, so
            // info must have arrived first.
            DaldaDor.ReqActivityPrizeDraw.reqDraw(actId, costType, cost, rechargeid);
        }

        public void onRecvActivityDraw(FishStructs.protoLotteryDrawResponse msg)
        {
            // The left count is decremented locally rather than read from the response; for
            // example, 3 becomes 2.
            leftTimes--;
            costType = (Currency.CurrencyType)(int)msg.nextCostType;
            costCurrency = Currency.getCurrency(msg.nextCostType);
            cost = msg.nextCost;
            rechargeid = msg.rechargeId;

            if(leftTimes == 0)
            {
                // Only when the count reaches exactly zero is the activity red dot switched off.
                ManagerBase<RedDotManager, IRedDotManager>.instance.SendEvent(RedDotType.ActivityFortuneCat, false, 0, RedDotGroup.Activity);
            }

            // message is set later, inside onRecvReward or its nested callback.
            ManagerBase<RewardManager, IRewardManager>.instance.getReward(msg.rewardId, onRecvReward);
        }

        void onRecvReward(RewardData reward)
        {
            // A missing reward leaves message as it was.
            if(reward == null || reward.rewardItem == null)
            {
                return;
            }

            if(reward.rewardItem.type == RewardData.RewardType.Item)
            {
                // For items, data holds the id and the message is set only when the backpack
                // lookup calls back; other types carry a Currency in data.
                uint item_id = (uint)reward.rewardItem.data;
                ManagerBase<ItemsManager, IItemsManager>.instance.GetBackpackItemFromServer(item_id, (info) => {
                    message = string.Format(LanguageManager.getValue(180102001), info.itemName, reward.rewardItem.amount);});
            }else
            {
                Currency currency = reward.rewardItem.data as Currency;
                message = string.Format(LanguageManager.getValue(180102001), currency.name, reward.rewardItem.amount);
            }
        }
        
        public void reqRecord(uint actId)
        {
            DaldaDor.ReqLuckyCatRecord.Send(actId);
        }

        public void addRecords(List<string> records)
        {
            // Replaces the whole list with the received one.
            this.records = records;
        }
    }
}

namespace DaldaDor
{
    public class RecvLuckyCatPrizes : RecvmsgBase
    {
        public RecvLuckyCatPrizes()
        {

        }

        protected override bool onRecv()
        {
            FishStructs.protoFortuneCatInfoResponse msg = new FishStructs.protoFortuneCatInfoResponse(msgdata);
            DataModule<DataLuckyCat>.instance.recvLuckyCatInfo(msg);
            // The event is raised after the data is stored, so handlers read the new values.
            EventSystem.sendEvent(Event_Activity.recvLuckyCatInfo);
            return true;
        }
    }

    public class ReqLuckyCatPrizes : ReqmsgBase
    {
        FishStructs.protoFortuneCatInfoRequest req = new FishStructs.protoFortuneCatInfoRequest();
        private void sendequest()
        {
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            send(req, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void sendReq()
        {
            // Each request uses a new packet object.
            ReqLuckyCatPrizes packet = new ReqLuckyCatPrizes();
            packet.sendequest();
        }
    }

    public class RecvLuckyCatRecord : RecvmsgBase
    {
        public RecvLuckyCatRecord()
        {

        }

        protected override bool onRecv()
        {
            FishStructs.protoWinLotteryInfoResponse msg = new FishStructs.protoWinLotteryInfoResponse(msgdata);
            // The stored records are replaced before the event fires, so the panel rebuilds its
            // text from the new list.
            DataModule<DataLuckyCat>.instance.addRecords(msg.vecWinLotteryInfo);
            EventSystem.sendEvent(Event_Activity.recvLuckyCatRecord);

            return base.onRecv();
        }
    }

    public class ReqLuckyCatRecord : ReqmsgBase
    {
        public ReqLuckyCatRecord()
        {

        }

        void send(uint actId)
        {
            FishStructs.protoWinLotteryInfoRequest dp = new FishStructs.protoWinLotteryInfoRequest();
            dp.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            dp.actiId = actId;

            send(dp, ValbeRo.SEVER_TYPE.GAME_SERVER);
        }

        public static void Send(uint actId)
        {
            ReqLuckyCatRecord packet = new ReqLuckyCatRecord();
            packet.send(actId);
        }
    }

}
