// Stand-in server: the torpedo window's requests (the list, giving with its checks and password,
// the records, selling and synthesis), answered from each account's torpedoes.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        // The results of a present: the client shows each as the language text of that id.
        public const uint PresentWrongPassword = 180307101;
        public const uint PresentNoPlayer = 130297;
        public const uint PresentTooMany = 10000008;
        public const uint PresentTooFew = 180307102;
        public const uint PresentNotGiven = 180307103;

        // Entry 1020 of the common dictionary lists the item type ids: guns, torpedoes, in-game torpedoes.
        private static void TorpedoDict(State state, COMMON_INFO info)
        {
            List<string> ids = new List<string>();
            foreach (TorpedoType t in state.TorpedoTypes)
                if (t.Id != State.TorpedoChip) ids.Add(t.Id.ToString());
            info.param2 = string.Join(",", ids);
            info.param3 = info.param2;
        }

        // The torpedo types among the item types asked for.
        private static void TorpedoItemInfos(State state, protoQueryItemInfoBatchRequest req, protoQueryItemInfoBatchResponse rsp)
        {
            foreach (uint id in req.vecItemTypeId)
            {
                TorpedoType t = state.FindTorpedoType(id);
                if (t == null) continue;
                rsp.infoList.Add(new DictItemInfo
                {
                    itemTypeId = t.Id, itemName = t.Name, itemClass = 0, pngUrl = "torpedo" + t.Id, itemDesc = t.Name,
                    buyPrice = 0, buyCurrencyType = 1, sellPrice = t.SellPrice, sellCurrencyType = 1, minPresentNum = t.MinGive,
                    reverse4 = "", reverse5 = "", reverse6 = ""
                });
            }
        }

        // An account's torpedoes as backpack entries; a torpedo's item id is its type id.
        private static List<PackageInfo> TorpedoPackage(State state, Account a)
        {
            List<PackageInfo> list = new List<PackageInfo>();
            if (a == null) return list;
            foreach (KeyValuePair<uint, uint> t in state.Torpedoes(a))
            {
                TorpedoType type = state.FindTorpedoType(t.Key);
                list.Add(new PackageInfo { itemId = t.Key, itemTypeId = t.Key, num = t.Value, url = "torpedo" + t.Key, itemClass = 0, reverse3 = type.Name, reverse4 = "" });
            }
            return list;
        }

        // The chips that make each torpedo type made in synthesis.
        private static void TorpedoCompoundInfos(State state, protoItemCompoundInfoRequest req, protoItemCompoundInfoResponse rsp)
        {
            foreach (uint id in req.itemList)
            {
                TorpedoType t = state.FindTorpedoType(id);
                if (t != null && t.Chips > 0)
                    rsp.infoList.Add(new CompoundInfo { itemTypeId = t.Id, Material1 = State.TorpedoChip, MtrNum1 = t.Chips });
            }
        }

        // Tells the client the new counts of the types that changed.
        private static void SendTorpedoChange(Session s, params uint[] types)
        {
            Dictionary<uint, uint> held = s.State.Torpedoes(s.Account);
            List<PackageInfo> list = new List<PackageInfo>();
            foreach (uint type in types)
            {
                uint n;
                held.TryGetValue(type, out n);
                list.Add(new PackageInfo { itemId = type, itemTypeId = type, num = n, url = "", reverse3 = "", reverse4 = "" });
            }
            s.Send(MsgType.PACKAGE_INFO_CHANGE_NOTIFY, new protoPackageInfoChangeNotify { packageList = list });
        }

        // Anyone may give: no VIP level, level or recharge is asked for.
        private static void PresentCond(Session s, byte[] data)
        {
            protoPresentCondRequest req = Read<protoPresentCondRequest>(data);
            s.Send(MsgType.PRESENT_COND_RESPONSE, new protoPresentCondResponse { type = req.type, vip = 0, level = 0, totalRecharge = 0, presentLimitEveryTime = 0 });
        }

        // A player by id; an unknown id gets an empty nick.
        private static void QueryUserInfo(Session s, byte[] data)
        {
            protoQueryUserInfoRequest req = Read<protoQueryUserInfoRequest>(data);
            Account a = s.State.FindByUin(req.uin);
            s.Send(MsgType.QUERY_USER_INFO_RESPONSE, new protoQueryUserInfoResponse { uin = req.uin, vip = 0, nick = a != null ? a.Nick : "", pic = "", signature = "" });
        }

        private static void PresentCheck(Session s, byte[] data)
        {
            protoPresentCheckRequest req = Read<protoPresentCheckRequest>(data);
            uint result = s.Account == null || req.vecPresent.Count == 0 ? PresentNotGiven : 0;
            foreach (PresentInfo p in req.vecPresent)
                if (result == 0) result = s.State.PresentCheck(s.Account, p.id, p.num);
            s.Send(MsgType.PRESENT_CHECK_RESPONSE, new protoPresentCheckResponse { result = result, value = 0 });
        }

        // The second password, the player given to and the counts are checked before anything moves;
        // the giver and the receiver, if online, are told their new counts.
        private static void Present(Session s, byte[] data)
        {
            protoPresentRequest req = Read<protoPresentRequest>(data);
            Account to = s.State.FindByUin(req.targetUin);
            uint result = s.Account == null || req.vecPresent.Count != 1 ? PresentNotGiven
                : req.passwd != s.State.BankPassword(s.Account.Uin) ? PresentWrongPassword
                : to == null || to == s.Account ? PresentNoPlayer
                : s.State.Present(s.Account, to, req.vecPresent[0].id, req.vecPresent[0].num, (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
            s.Send(MsgType.PRESENT_RESPONSE, new protoPresentResponse { result = result });
            if (result != 0) return;
            SendTorpedoChange(s, req.vecPresent[0].id);
            TellOnline(s.State, to, o => SendTorpedoChange(o, req.vecPresent[0].id));
        }

        // Received records carry the giver and a positive count, given ones the receiver and a negative one.
        private static void PresentRecords(Session s, byte[] data)
        {
            protoPresentRecordRequestV1 req = Read<protoPresentRecordRequestV1>(data);
            bool received = req.type == 5;
            protoPresentRecordResponseV1 rsp = new protoPresentRecordResponseV1 { type = req.type };
            if (s.Account != null)
                foreach (PresentRecord p in s.State.Presents(s.Account, received))
                {
                    Account other = received ? p.From : p.To;
                    rsp.infoList.Add(new PresentRecordInfoV1 { uin = other.Uin, nick = other.Nick, time = p.Time, num = received ? (int)p.Num : -(int)p.Num, itemTypeId = p.ItemTypeId, reserve1 = "" });
                }
            s.Send(MsgType.PRESENT_RECORD_RESPONSE_V1, rsp);
        }

        // No daily limits on giving: each count is the most a 32-bit field holds.
        private static void UserPresentInfo(Session s, byte[] data)
        {
            s.Send(MsgType.USER_PRESENT_INFO_RESPONSE, new protoUserPresentInfoResponse
            {
                leftTotalTimes = uint.MaxValue, leftTodayTimes = uint.MaxValue, presentDailyMaxTimes = uint.MaxValue, presentSingleMaxPoint = uint.MaxValue,
                curLevelMaxPoint = uint.MaxValue, costPoint = 0, leftPresentPriceToday = uint.MaxValue, leftPointToday = uint.MaxValue
            });
        }

        // Selling takes the torpedoes and pays their price in coins.
        private static void SellTorpedo(Session s, byte[] data)
        {
            protoUseItemRequest req = Read<protoUseItemRequest>(data);
            TorpedoType t = s.State.FindTorpedoType(req.itemTypeId);
            bool ok = s.Account != null && t != null && s.State.TakeTorpedoes(s.Account, t.Id, req.num);
            if (ok) s.Account.Coin += (long)t.SellPrice * req.num;
            s.Send(MsgType.USE_ITEM_RESPONSE, new protoUseItemResponse { result = ok ? 0 : (int)PresentTooMany, itemTypeId = req.itemTypeId, num = req.num });
            if (!ok) return;
            SendTorpedoChange(s, t.Id);
            SendCurrency(s);
        }

        // Synthesis takes the chips that make num torpedoes and adds the torpedoes.
        private static void CompoundTorpedo(Session s, byte[] data)
        {
            protoItemCompoundRequestV1 req = Read<protoItemCompoundRequestV1>(data);
            TorpedoType t = s.State.FindTorpedoType(req.targetItemTypeId);
            bool ok = s.Account != null && t != null && t.Chips > 0 && req.itemTypeId == State.TorpedoChip
                && s.State.TakeTorpedoes(s.Account, State.TorpedoChip, t.Chips * req.num);
            if (ok) s.State.AddTorpedoes(s.Account, t.Id, req.num);
            s.Send(MsgType.ITEM_COMPOUND_RESPONSE, new protoItemCompoundResponse { result = ok ? 0 : (int)PresentTooMany, targetItemTypeId = req.targetItemTypeId });
            if (ok) SendTorpedoChange(s, State.TorpedoChip, t.Id);
        }
    }
}
