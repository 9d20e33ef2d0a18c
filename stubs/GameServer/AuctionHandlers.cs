// Stand-in server: the auction's requests (the goods and their shares, buying shares, the drawn
// rounds and their history, the winner's delivery address, the rules), answered from its state.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        private static AuctionShareNotify ShareNotify(State state, AuctionLot lot, Account a)
        {
            int countDown = state.CountDown(lot);
            return new AuctionShareNotify
            {
                index = lot.Index, itemId = lot.ItemId, periods = lot.Periods, currentShare = lot.CurrentShare, userShare = lot.SharesOf(a),
                status = lot.CurrentShare < lot.TotalShare ? 0u : 1u, countDown = (uint)countDown
            };
        }

        private static AuctionPublishInfo PublishInfo(AuctionLot lot, Account a)
        {
            return new AuctionPublishInfo
            {
                index = lot.Index, itemId = lot.ItemId, periods = lot.Periods, totalShare = lot.TotalShare, userShare = lot.SharesOf(a),
                winnerShare = lot.SharesOf(lot.Winner), winnerName = lot.Winner.Nick,
                publishTime = new DateTimeOffset(lot.Published).ToUnixTimeSeconds().ToString(), bWin = lot.Winner == a ? 1u : 0u, countDown = 0
            };
        }

        // The goods on auction with the shares sold and the player's own.
        private static void AuctionItems(Session s, byte[] data)
        {
            protoRspAuctionItemInfo rsp = new protoRspAuctionItemInfo();
            foreach (AuctionLot lot in s.State.AuctionLots())
            {
                AuctionShareNotify n = ShareNotify(s.State, lot, s.Account);
                rsp.auctionItemInfo.Add(new AuctionItemInfo
                {
                    index = n.index, itemId = n.itemId, periods = n.periods, totalShare = lot.TotalShare, singleShare = lot.SingleShare,
                    currencyType = State.AuctionCurrency, price = lot.Price, currentShare = n.currentShare, userShare = n.userShare, status = n.status, countDown = n.countDown
                });
            }
            s.Send(MsgType.AUCTION_ITEM_INFO_RESPONSE, rsp);
        }

        // Buying shares of a round: the result, the round as it stands after, and the coins left.
        private static void AuctionShare(Session s, byte[] data)
        {
            protoReqAuctionShare req = Read<protoReqAuctionShare>(data);
            protoRspAuctionShare rsp = new protoRspAuctionShare
            {
                result = s.Account == null ? State.SharePeriodsErr : s.State.BuyShares(s.Account, req.itemId, req.periods, req.shareCount)
            };
            AuctionLot lot = s.State.AuctionLots().Find(l => l.ItemId == req.itemId);
            if (lot != null) rsp.auctionShareNotify.Add(ShareNotify(s.State, lot, s.Account));
            s.Send(MsgType.AUCTION_SHARE_RESPONSE, rsp);
            if (rsp.result == State.ShareOk) SendCurrency(s);
        }

        // The rounds not yet drawn that the player holds shares of.
        private static void AuctionOnGoing(Session s, byte[] data)
        {
            protoRspAuctionOnGoing rsp = new protoRspAuctionOnGoing();
            foreach (AuctionLot lot in s.State.AuctionLots())
                if (lot.SharesOf(s.Account) > 0) rsp.auctionShareNotify.Add(ShareNotify(s.State, lot, s.Account));
            s.Send(MsgType.AUCTION_ONGOING_RESPONSE, rsp);
        }

        // The drawn rounds (type Publish) or those the player held shares of (type Mine), from indexBegin on.
        private static void AuctionPublish(Session s, byte[] data)
        {
            protoReqAuctionPublish req = Read<protoReqAuctionPublish>(data);
            protoRspAuctionPublish rsp = new protoRspAuctionPublish { type = req.type };
            List<AuctionLot> drawn = s.State.DrawnLots();
            if (req.type == 1) drawn = drawn.FindAll(l => l.SharesOf(s.Account) > 0);
            for (int i = (int)req.indexBegin; i < drawn.Count; i++) rsp.auctionPublishInfo.Add(PublishInfo(drawn[i], s.Account));
            s.Send(MsgType.AUCTION_PUBLISH_RESPONSE, rsp);
        }

        // The last drawn round of each good.
        private static void AuctionNewest(Session s, byte[] data)
        {
            protoRspAuctionLastPublish rsp = new protoRspAuctionLastPublish();
            List<uint> seen = new List<uint>();
            foreach (AuctionLot lot in s.State.DrawnLots())
            {
                if (seen.Contains(lot.ItemId)) continue;
                seen.Add(lot.ItemId);
                rsp.auctionPublishInfo.Add(PublishInfo(lot, s.Account));
            }
            s.Send(MsgType.AUCTION_LAST_PUBLISH_RESPONSE, rsp);
        }

        // The drawn rounds of one good.
        private static void AuctionHistory(Session s, byte[] data)
        {
            protoReqAuctionHistory req = Read<protoReqAuctionHistory>(data);
            protoRspAuctionHistory rsp = new protoRspAuctionHistory();
            foreach (AuctionLot lot in s.State.DrawnLots())
                if (lot.ItemId == req.itemId) rsp.auctionPublishInfo.Add(PublishInfo(lot, s.Account));
            s.Send(MsgType.AUCTION_HISTORY_RESPONSE, rsp);
        }

        private static void AuctionUserInfo(Session s, byte[] data)
        {
            string[] addr = s.State.Address(s.Account);
            s.Send(MsgType.GET_DELIVERY_ADDRESS_RESPONSE, new protoRspGetDeliveryAddress { phoneNum = addr[0], postCode = addr[1], address = addr[2], name = addr[3] });
        }

        private static void AuctionSubmitUserInfo(Session s, byte[] data)
        {
            protoReqSetDeliveryAddress req = Read<protoReqSetDeliveryAddress>(data);
            if (s.Account != null) s.State.SetAddress(s.Account, new[] { req.phoneNum ?? "", req.postCode ?? "", req.address ?? "", req.name ?? "" });
            s.Send(MsgType.SET_DELIVERY_ADDRESS_RESPONSE, new protoRspSetDeliveryAddress { result = s.Account != null ? 0u : 1u });
        }

        private static void AuctionRule(Session s, byte[] data)
        {
            s.Send(MsgType.PROTO_RSP_GETAUCTIONRULE, new protoRspGetAuctionRule
            {
                rule = "Shares of a good are bought with coins. When all shares of a round are sold, one share is drawn after "
                    + State.AuctionCountDown + " seconds and its holder wins the good."
            });
        }
    }
}
