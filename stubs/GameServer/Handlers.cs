// Stand-in server: the answer to each request the client sends, computed from the request and the state.
using System;
using System.Collections.Generic;
using FishStructs;

namespace GameServer
{
    public static partial class Handlers
    {
        private static readonly Dictionary<MsgType, Action<Session, byte[]>> s_Handlers = new Dictionary<MsgType, Action<Session, byte[]>>
        {
            { MsgType.UPD_SWITCH_REQUEST, UpdateSwitch },
            { MsgType.UPD_NOTICE_REQUEST, UpdateNotice },
            { MsgType.PROTO_REQ_QUERY_DICT_UPDATE_COMMON, QueryDictUpdate },
            { MsgType.PROTO_CLIREQ_AUTHORIZE_V2, Authorize },
            { MsgType.PROTO_CLI_ALIAUTH_INFO, AliAuth },
            { MsgType.LANGUAGE_REQUEST, LanguageText },
            { MsgType.LANGUAGE_VERSION_REQUEST, NoReply },
            { MsgType.USER_FUNCTION_LIMIT_REQUEST, NoReply },
            { MsgType.NEW_MAILLIST_REQUEST, MailList },
            { MsgType.QUERY_VIPFISHREWARD_REQUEST, VipFishReward },
            { MsgType.NEWUSER_GIFT_STATUS_REQUEST, NewUserGift },
            { MsgType.GETPLAYERPICREQUEST, PlayerPic },
            { MsgType.ORDER_BROADCAST_REQUEST, OrderBroadcast },
            { MsgType.USER_LEVEL_REQUEST, UserLevel },
            { MsgType.GIFTSHOP_LOGIN_REQUEST, GiftShopLogin },
            { MsgType.USER_GROUP_REQUEST, UserGroup },
            { MsgType.HALL_QUERY_IDINFO_REQUEST, IdInfo },
            { MsgType.GAME_SWITCH_REQUEST, GameSwitch },
            { MsgType.DICT_QUOTA_INFO_REQUEST, DictQuota },
            { MsgType.PACKAGE_INFO_REQUEST, PackageInfo },
            { MsgType.HALL_COMMON_DICT_REQUEST, CommonDict },
            { MsgType.ITEM_COMPOUND_INFO_REQUEST, ItemCompoundInfo },
            { MsgType.QUERY_ITEM_INFO_BATCH_REQUEST, ItemInfoBatch },
            { MsgType.USER_TOTAL_ONLINE_REQUEST, TotalOnline },
            { MsgType.QUERY_ACCT_INFO_REQUEST, AcctInfo },
            { MsgType.FINDPASSWD_VERIFYCODE_NEW_REQUEST, ResetCode },
            { MsgType.RESET_PASSWD_NEW_REQUEST, ResetPassword },
            { MsgType.REGISTER_REQUEST, Register },
            // hall
            { MsgType.WEALTH_RANK_REQUEST, WealthRank },
            { MsgType.GET_RED_POINT_STATUS_REQUEST, RedPoints },
            { MsgType.CLEAR_RED_POINT_STATUS_REQUEST, SetRedPoint },
            { MsgType.SEND_BROADCAST_REQUEST, SendTrumpet },
            // torpedo
            { MsgType.PRESENT_COND_REQUEST, PresentCond },
            { MsgType.QUERY_USER_INFO_REQUEST, QueryUserInfo },
            { MsgType.PRESENT_CHECK_REQUEST, PresentCheck },
            { MsgType.PRESENT_REQUEST, Present },
            { MsgType.PRESENT_RECORD_REQUEST_V1, PresentRecords },
            { MsgType.USER_PRESENT_INFO_REQUEST, UserPresentInfo },
            { MsgType.ITEM_COMPOUND_REQUEST_V1, CompoundTorpedo },
            { MsgType.AUCTION_ITEM_INFO_REQUEST, AuctionItems },
            { MsgType.AUCTION_SHARE_REQUEST, AuctionShare },
            { MsgType.AUCTION_ONGOING_REQUEST, AuctionOnGoing },
            { MsgType.AUCTION_PUBLISH_REQUEST, AuctionPublish },
            { MsgType.AUCTION_LAST_PUBLISH_REQUEST, AuctionNewest },
            { MsgType.AUCTION_HISTORY_REQUEST, AuctionHistory },
            { MsgType.GET_DELIVERY_ADDRESS_REQUEST, AuctionUserInfo },
            { MsgType.SET_DELIVERY_ADDRESS_REQUEST, AuctionSubmitUserInfo },
            { MsgType.PROTO_REQ_GETAUCTIONRULE, AuctionRule },
            { MsgType.PROTO_SYN_USERQUITAUCTIONNOTIFY, NoReply },
            // setting
            { MsgType.UPDATEACCTINFOREQUEST, UpdateAcctInfo },
            { MsgType.GETNICKIFUPDATEREQUEST, NickChangeCost },
            { MsgType.HALL_UPDATE_ACCT_INFO_REQUEST, ChgAcctInfo },
            { MsgType.HALL_SUBMIT_IDINFO_REQUEST, SubmitIdInfo },
            { MsgType.PROTO_NEW_GAME_CUSTMOER_REQUEST, ServiceInfo },
            { MsgType.PROTO_REQ_MSG_BOARD_INFO, MsgBoardInfo },
            { MsgType.PROTO_REQ_PUBLISH_MSG, PublishMsg },
            // mail
            { MsgType.READ_NEWMAIL_REQUEST, ReadMail },
            { MsgType.RECEIVE_MAIL_REWARD_REQUEST, MailReward },
            { MsgType.VERIFY_CODE_REQUEST, VerifyCode },
            { MsgType.USE_TEL_FARE_ITEM_REQUEST, UseTelFare },
            { MsgType.USE_OBJECT_ITEM_REQUEST, UseObject },
            { MsgType.ACCESS_BANK_COIN_REQUEST, AccessBankCoin },
            { MsgType.MODIFY_BANK_PASSWD_REQUEST, ModifyBankPassword },
            // mall
            { MsgType.DIAMOND_EX_COIN_REQUEST, DiamondToGold },
            { MsgType.QUERY_DISCOUNTGIFTEX_REQUEST, VipPackage },
            { MsgType.USER_MONTH_CARD_REQUEST, MonthCardInfo },
            { MsgType.RECEIVE_MONTH_CARD_REWARD_REQUEST, MonthCardReward },
            // rank
            { MsgType.COIN_RANK_REQUEST, CoinRank },
            { MsgType.TICKET_RANK_REQUEST, TicketRank },
            { MsgType.OFFERAREWARD_RANK_REQUEST, RewardRank },
            { MsgType.QUERY_REWARDINFO_REQUEST, RewardInfo },
            { MsgType.ARENA_RANK_REQUEST_NEW, ArenaRank },
            { MsgType.ARENA_REWARD_REQUEST, ArenaReward },
            { MsgType.CHALLENGE_LIST_REQUEST, MatchList },
            { MsgType.CHALLENGE_SIGNUP_REQUEST, MatchSignUp },
            { MsgType.CHALLENGE_RANK_REQUEST, MatchRank },
            { MsgType.CHALLENGE_DYNAMIC_RANK_REQUEST, MatchDynamicRank },
            { MsgType.HALL_COMPETE_INFO_REQUEST, PointsRaceInfo },
            { MsgType.HALL_COMPETE_RANK_REQUEST, PointsRaceRank },
            // activity
            { MsgType.QUERY_LIVENESS_TASK_INFO_REQUEST, DailyTasks },
            { MsgType.QUERY_TASK_INFO_REQUEST, QueryTaskInfo },
            { MsgType.GET_LIVENESS_GIFT_REQUEST, LivenessGift },
            { MsgType.QUERY_SIGNIN_REQUEST, SignInStatus },
            { MsgType.SSIGNIN_REQUEST, SignIn },
            { MsgType.ACTIVITY_LIST_REQUEST, ActivityList },
            { MsgType.QUERY_OPERATE_ACTIVITY_REQUEST, ActivityDetails },
            { MsgType.RULE_OPERATE_ACTIVITY_REQUEST, ActivityRule },
            { MsgType.GET_OPERATE_ACTIVITY_REQUEST, ActivityReward },
            { MsgType.USE_GIFT_REQUEST, GiftKey },
            { MsgType.QUERY_SHARPTIME_GIFT_REQUEST, TimeGiftStatus },
            { MsgType.RECEIVE_SHARPTIME_GIFT_REQUEST, TakeTimeGift },
            { MsgType.ACCOUNTALMSINFOREQUEST, DoleInfo },
            { MsgType.ACCOUNTALMSREQUEST, GetDole },
            { MsgType.QUERY_TREASURE_CHEST_TITLE_REQUEST, TreasureTitles },
            { MsgType.QUERY_TREASURE_CHEST_INFO_REQUEST, TreasureChestInfo },
            { MsgType.TREASURE_CHEST_LOTTERY_REQUEST, TreasureDraw },
            { MsgType.TREASURE_DETAIL_REQUEST, TreasureDetail },
            { MsgType.TREASURE_OPEN_REQUEST, TreasureOpen },
            { MsgType.TREASURE_RESET_REQUEST, TreasureReset },
            { MsgType.TREASURE_NOTICE_REQUEST, TreasureNotices },
            { MsgType.SIGNIN_INFO_REQUEST, WheelInfo },
            { MsgType.LOTTERY_DRAW_REQUEST, LotteryDraw },
            { MsgType.NEWBEE_LOGIN_INFO_REQUEST, SevenDays },
            { MsgType.RECEIVE_NEWBEE_REWARD_REQUEST, SevenDaysReward },
            { MsgType.FORTUNECAT_INFO_REQUEST, LuckyCatInfo },
            { MsgType.WINLOTTERY_INFO_REQUEST, LuckyCatRecords },
            { MsgType.SEVENDAYS_RECHARGE_INFO_REQUEST, PrizeDrawDays },
            // room
            { MsgType.ROOMLISTREQUEST, RoomList },
            { MsgType.FASTINTOROOMREQUEST, FastEnterRoom },
            { MsgType.INTOGAMEREQUEST, EnterGame },
            { MsgType.ROOM_TABLE_REQUEST, RoomTable },
            { MsgType.ENTER_SPECIFY_SEAT_REQUEST, EnterSpecifySeat },
            { MsgType.OUTGAMEREQUEST, QuitRoom },
            { MsgType.VIP_ROOMLIST_REQUEST, VipRoomList },
            { MsgType.VIPROOM_SIGNUP_STATUS_REQUEST, VipRoomState },
            { MsgType.CLIENT_HEARTBEAT_REQUEST, HeartBeat },
            // fishing
            { MsgType.SYNC_SCENE_REQUEST, SyncScene },
            { MsgType.SHOOTREQUEST, Shoot },
            { MsgType.HITFISHREQUEST, HitFish },
            // skill
            { MsgType.USE_ITEM_REQUEST, UseItem },
            { MsgType.USER_TRACK_FISH_NOTIFY, TrackFish },
            { MsgType.CHANGEGUNREQUEST, ChangeGun },
            { MsgType.CHANGE_SEAT_REQUEST, ChangeSeat },
            { MsgType.USE_TORPEDO_ITEM_REQUEST, UseTorpedo },
            // mall: the coin exchange and the real-money limit
            { MsgType.HALL_BUY_ITEM_REQUEST, NewBuyItem },
            { MsgType.IAPPPAY_LIMIT_REQUEST, IPayLimit },
        };

        public static void OnConnect(Session s)
        {
            // The IP server tells the client its address, low byte first.
            if (s.Role == Role.Ip)
                s.Send(MsgType.CLIENT_IP_RESPONE, new ClientIpRespone { ip = BitConverter.ToUInt32(s.RemoteAddress.MapToIPv4().GetAddressBytes(), 0) });
        }

        public static void Handle(Session s, MsgType type, byte[] data)
        {
            Action<Session, byte[]> handler;
            if (s_Handlers.TryGetValue(type, out handler)) handler(s, data);
            else Console.WriteLine("no answer for " + type + " (" + (uint)type + ")");
        }

        private static T Read<T>(byte[] data) where T : MsgHead, new()
        {
            T msg = new T();
            msg.getData(new ByteArray(data));
            return msg;
        }

        private static void UpdateSwitch(Session s, byte[] data)
        {
            UpdateSvrSwitchRespone rsp = new UpdateSvrSwitchRespone();
            foreach (uint[] sw in s.State.Switches) rsp.data.Add(new SwitchData { id = sw[0], flag = sw[1] });
            s.Send(MsgType.UPD_SWITCH_RESPONE, rsp);
        }

        private static void UpdateNotice(Session s, byte[] data)
        {
            UpdateSvrNoticeRespone rsp = new UpdateSvrNoticeRespone();
            foreach (string[] n in s.State.Notices)
                rsp.data.Add(new NoticeData { level = uint.Parse(n[0]), title = n[1], note = n[2], time = n[3] });
            s.Send(MsgType.UPD_NOTICE_RESPONE, rsp);
        }

        private static void QueryDictUpdate(Session s, byte[] data)
        {
            s.Send(MsgType.PROTO_RSP_QUERY_DICT_UPDATE_COMMON, new protoQueryDictUpdateCommonResponse());
        }

        // Login: a guest (account_type 1) by its device, an account (2) by name or mobile and password.
        private static void Authorize(Session s, byte[] data)
        {
            protoAuthorizeReqV2 req = Read<protoAuthorizeReqV2>(data);
            Account a = req.account_type == 1 ? s.State.Guest(req.device_id) : s.State.Find(req.account);
            AuthErrorCode err = a == null ? AuthErrorCode.errAccountNotExist
                : req.account_type != 1 && a.Password != req.passwd ? AuthErrorCode.errAccountFault : AuthErrorCode.errOk;
            s.Send(MsgType.PROTO_AUTHRESP_AUTHRESULT, new protoAuthorizeResp
            {
                errcode = (int)err, uin = a != null ? a.Uin : 0, nick = a != null ? a.Nick : "", note = "",
                channel = req.channel ?? "", source = req.source, version = req.version
            });
            if (err != AuthErrorCode.errOk) return;
            s.Account = a;
            s.State.GoOnline(s);
            s.Send(MsgType.LOGIN_RESPONE, new LoginRespone
            {
                area_list = s.State.Areas(),
                device_id = req.device_id ?? "", account = a.Name, uin = a.Uin, source = req.source, nick = a.Nick,
                mail = "", mobile = a.Mobile, coin = (uint)a.Coin, money = (uint)a.Diamond, ticket = (uint)s.State.Tickets(a), vip = a.Vip, total_recharge = a.Recharged, bank_coin = s.State.BankCoin(a.Uin), trumpet = a.Trumpet
            });
        }

        // The requests that the client decodes no reply for (language version, function limits).
        private static void NoReply(Session s, byte[] data) { }

        private static uint Uin(Session s) { return s.Account != null ? s.Account.Uin : 0; }

        // The player's coins, diamonds, tickets and trumpets, which the client takes as its new balance.
        private static void SendCurrency(Session s)
        {
            s.Send(MsgType.USER_CURRENCY_RESPONE, new UserCurrencyRespone { uin = s.Account.Uin, coin = (uint)s.Account.Coin, money = (uint)s.Account.Diamond, ticket = (uint)s.State.Tickets(s.Account), trumpet = s.Account.Trumpet });
        }

        // Tells each connection of a player online; a connection that has just ended is left out.
        private static void TellOnline(State state, Account a, Action<Session> tell)
        {
            foreach (Session s in state.Online())
            {
                try { if (s.Account == a) tell(s); }
                catch (System.IO.IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        // The signature cannot be checked here: a logged-in player's own uin passes.
        private static void AliAuth(Session s, byte[] data)
        {
            protoClientAliAuthReq req = Read<protoClientAliAuthReq>(data);
            s.Send(MsgType.PROTO_CLI_ALIAUTH_INFO_RESP, new protoClientAliAuthResp { uin = req.uin, result = req.uin == Uin(s) ? 0 : 1 });
        }

        // The texts the server keeps (the match rules); any other id comes back with an empty text.
        private static void LanguageText(Session s, byte[] data)
        {
            protoLanguageRequest req = Read<protoLanguageRequest>(data);
            string text;
            s.Send(MsgType.LANGUAGE_RESPONSE, new protoLanguageRespone { languageId = req.languageId, value = s.State.Texts.TryGetValue(req.languageId, out text) ? text : "" });
        }

        private static void VipFishReward(Session s, byte[] data)
        {
            s.Send(MsgType.QUERY_VIPFISHREWARD_RESPONE, new QueryVipFishRewardRespone { ticket = 0 });
        }

        // A guest made by this server counts as a new user.
        private static void NewUserGift(Session s, byte[] data)
        {
            s.Send(MsgType.NEWUSER_GIFT_STATUS_RESPONSE, new protoNewUserGiftStatusResponse { newuser = s.Account != null && s.Account.Device.Length > 0 ? 1 : 0 });
        }

        private static void OrderBroadcast(Session s, byte[] data)
        {
            s.Send(MsgType.ORDER_BROADCAST_RESPONE, new OrderBroadcastRespone());
        }

        private static void UserLevel(Session s, byte[] data)
        {
            ulong exp = s.State.ExpOf(Uin(s));
            s.Send(MsgType.USER_LEVEL_RESPONSE, new protoUserLevelResponse { level = State.LevelOf(exp), exp = exp, needExp = State.LevelOf(exp) * State.LevelExp });
        }

        // The token a logged-in player is given, which its head upload is checked with.
        private static string Token(uint uin) { return "token" + uin; }

        private static void GiftShopLogin(Session s, byte[] data)
        {
            s.Send(MsgType.GIFTSHOP_LOGIN_RESPONE, new GiftShopLoginResponse { uin = Uin(s), token = Token(Uin(s)), reserve = "" });
        }

        private static void UserGroup(Session s, byte[] data)
        {
            s.Send(MsgType.USER_GROUP_RESPONSE, new protoUserGroupResponse());
        }

        private static void GameSwitch(Session s, byte[] data)
        {
            GameSvrSwitchRespone rsp = new GameSvrSwitchRespone();
            foreach (uint[] sw in s.State.Switches) rsp.data.Add(new SwitchData { id = sw[0], flag = sw[1] });
            s.Send(MsgType.GAME_SWITCH_RESPONSE, rsp);
        }

        // The exchange scale and other quotas: one diamond to one point.
        private static void DictQuota(Session s, byte[] data)
        {
            protoDictQuotaInfoRequest req = Read<protoDictQuotaInfoRequest>(data);
            protoDictQuotaInfoResponse rsp = new protoDictQuotaInfoResponse();
            rsp.infoList.Add(new DictQuotaInfo { type = req.type, value = 1, point = 1 });
            s.Send(MsgType.DICT_QUOTA_INFO_RESPONSE, rsp);
        }

        // The common dictionary entry asked for: the item lists of entry 1020 (guns, torpedoes, the
        // game room's torpedoes), other fields empty.
        private static void CommonDict(Session s, byte[] data)
        {
            protoCommonDictRequest req = Read<protoCommonDictRequest>(data);
            protoCommonDictResponse rsp = new protoCommonDictResponse { sign = "" };
            COMMON_INFO info = new COMMON_INFO { id = req.id, param1 = "", param2 = "", param3 = "", param4 = "", param5 = "", param6 = "", param7 = "", param8 = "" };
            if (req.id == 1020) TorpedoDict(s.State, info);
            // The message board: a message's cost in diamonds and the day's free messages left.
            if (req.id == 1018)
            {
                info.param1 = State.MessageCost.ToString();
                info.param2 = s.State.FreeMessagesLeft(Uin(s)).ToString();
            }
            rsp.vecDictCommon.Add(info);
            s.Send(MsgType.HALL_COMMON_DICT_RESPONSE, rsp);
        }

        // Torpedoes are compounded of chips.
        private static void ItemCompoundInfo(Session s, byte[] data)
        {
            protoItemCompoundInfoResponse rsp = new protoItemCompoundInfoResponse();
            TorpedoCompoundInfos(s.State, Read<protoItemCompoundInfoRequest>(data), rsp);
            s.Send(MsgType.ITEM_COMPOUND_INFO_RESPONSE, rsp);
        }

        // No anti-addiction limit applies: normal status, no earnings cut.
        private static void TotalOnline(Session s, byte[] data)
        {
            s.Send(MsgType.USER_TOTAL_ONLINE_NOTIFY, new protoUserTotalOnlineNotify { status = 0, take_of = 0, reserve1 = "" });
        }

        // A reset code goes to a phone number that an account is bound to (-2 when none is).
        private static void ResetCode(Session s, byte[] data)
        {
            FindPasswdVerifyCodeNewRequest req = Read<FindPasswdVerifyCodeNewRequest>(data);
            Account a = s.State.Find(req.msisdn);
            if (a != null) s.State.NewCode("reset", req.msisdn);
            s.Send(MsgType.FINDPASSWD_VERIFYCODE_NEW_RESPONE, new FindPasswdVerifyCodeNewRespone { result = a != null ? 0 : -2 });
        }

        // The new password is set when the code is the one made for this phone number.
        private static void ResetPassword(Session s, byte[] data)
        {
            ResetPasswdNewRequest req = Read<ResetPasswdNewRequest>(data);
            Account a = s.State.Find(req.msisdn);
            bool ok = a != null && s.State.UseCode("reset", req.msisdn, req.verify_code);
            if (ok) a.Password = req.new_passwd;
            s.Send(MsgType.RESET_PASSWD_NEW_RESPONE, new ResetPasswdNewRespone { result = ok ? 0 : 1 });
        }

        // A new account named after the phone number: 6 when the name is taken, 1 for a wrong code.
        private static void Register(Session s, byte[] data)
        {
            protoRegisterRequest req = Read<protoRegisterRequest>(data);
            protoRegisterResponse rsp = new protoRegisterResponse { note = "", nick = "" };
            if (s.State.Find(req.msisdn) != null) rsp.result = 6;
            else if (!s.State.UseCode("register", req.msisdn, req.verifyCode.ToString())) rsp.result = 1;
            else
            {
                Account a = s.State.AddAccount(req.msisdn, req.password, "Player " + req.msisdn.Substring(Math.Max(0, req.msisdn.Length - 4)), 20000);
                a.Mobile = req.msisdn;
                rsp.uin = a.Uin;
                rsp.nick = a.Nick;
            }
            s.Send(MsgType.REGISTER_RESPONSE, rsp);
        }
    }
}
