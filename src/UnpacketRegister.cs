/*
 * Pairs the client's receive types with MsgType values by handing each pair to the shared packet
 * manager. The static init reads the manager from the ManagerBase instance property. If it is
 * present, init makes one generic addUnPacket call per pair, with the receive type as the type
 * argument and the MsgType value as the argument. This class stores nothing itself, so the only
 * state the registrations touch lives inside that manager. init has to run once the manager
 * instance exists; before that it returns without registering anything.
 */
using FishStructs;
using ValbeRo;
using DaldaDor;

/// <summary>
/// Has no fields. All of its work is in the static init, so no instance is needed to register
/// anything.
/// </summary>
public class UnpacketRegister
{
    /// <summary>
    /// Empty constructor: creating an instance does not touch the packet manager and registers no
    /// types.
    /// </summary>
    public UnpacketRegister()
    {
    }

    /// <summary>
    /// Registers every receive type listed below in one pass. It takes no arguments and returns
    /// nothing, so a caller cannot tell from the call whether the registrations happened. The only
    /// case that skips them is a null manager instance.
    /// </summary>
    public static void init()
    {
        // Reads the manager through ManagerBase with PacketManager as the concrete type and
        // IPacketManager as the interface. The same local reference is used for every call below,
        // so all registrations in one run go to a single manager.
        IPacketManager packetMana = ManagerBase<PacketManager, IPacketManager>.instance;
        // A missing manager ends the method before the first registration instead of failing on
        // it. Nothing here retries, so only a later call to init, made after the instance exists,
        // performs the registrations.
        if (packetMana == null)
        {
            return;
        }
        // Each statement below is independent: one receive type as the type argument, one MsgType
        // value, and no result used. Supporting another message therefore takes one more line of
        // the same form. This first block covers client IP, auth, login, player picture, access
        // token, account, currency and user info messages.
        packetMana.addUnPacket<RecvClientIp>(MsgType.CLIENT_IP_RESPONE);
        packetMana.addUnPacket<RespAuth>(MsgType.PROTO_AUTHRESP_AUTHRESULT);
        packetMana.addUnPacket<RespLogin>(MsgType.LOGIN_RESPONE);
        packetMana.addUnPacket<RecvPlayerPic>(MsgType.GETPLAYERPICRESPONE);
        packetMana.addUnPacket<RecvAccessToken>(MsgType.GIFTSHOP_LOGIN_RESPONE);
        packetMana.addUnPacket<RecvAccountInfo>(MsgType.ACCOUNTRESPONE);
        packetMana.addUnPacket<RecvUserCurrency>(MsgType.USER_CURRENCY_RESPONE);
        packetMana.addUnPacket<RecvAliAuth>(MsgType.PROTO_CLI_ALIAUTH_INFO_RESP);
        packetMana.addUnPacket<RecvUserInfo>(MsgType.QUERY_USER_INFO_RESPONSE);
        // VIP fish reward, new-user gift, language strings and the two HALL_QUERY_ITEM responses
        // (info and count) follow.
        packetMana.addUnPacket<RecvQueryVipFishReward>(MsgType.QUERY_VIPFISHREWARD_RESPONE);
        packetMana.addUnPacket<RecvQueryNewUserGift>(MsgType.NEWUSER_GIFT_STATUS_RESPONSE);
        packetMana.addUnPacket<RecvLanguageString>(MsgType.LANGUAGE_RESPONSE);
        packetMana.addUnPacket<RecvBackpackItemInfo>(MsgType.HALL_QUERY_ITEM_INFO_RESPONSE);
        packetMana.addUnPacket<RecvBackpackItemCount>(MsgType.HALL_QUERY_ITEM_NUM_RESPONSE);
        // CLOSE_CLIENT_ERROR_RESPONE has its own type, RecvClientClose, separate from the general
        // ERROR_RESPONE registered further down. After it come room lists, room tables and VIP
        // room state.
        packetMana.addUnPacket<RecvClientClose>(MsgType.CLOSE_CLIENT_ERROR_RESPONE);
        packetMana.addUnPacket<RespRoomList>(MsgType.ROOMLISTRESPONE);
        packetMana.addUnPacket<RecvRoomTable>(MsgType.ROOM_TABLE_RESPONE);
        packetMana.addUnPacket<RecvVipRoomTable>(MsgType.VIP_ROOMLIST_RESPONSE);
        packetMana.addUnPacket<RecvVipRoomState>(MsgType.VIPROOM_SIGNUP_STATUS_RESPONSE);
        // Broadcast and notice messages: fish, order and system broadcasts, sent broadcasts,
        // stop-service notices, switch and notice responses, and the common dictionary update
        // query.
        packetMana.addUnPacket<RecvBroadcastFish>(MsgType.FISH_BROADCAST_RESPONE);
        packetMana.addUnPacket<RecvBroadcastMall>(MsgType.ORDER_BROADCAST_RESPONE);
        packetMana.addUnPacket<RecvSystemBroadcastRespone>(MsgType.SYSTEMBROADCASTRESPONE);
        packetMana.addUnPacket<RecvSendBroadcast>(MsgType.SEND_BROADCAST_RESPONSE);
        packetMana.addUnPacket<RecvStopServiceNotify>(MsgType.STOP_SERVER_NOTICE);
        packetMana.addUnPacket<RecvGameSwitchResp>(MsgType.GAME_SWITCH_RESPONSE);
        packetMana.addUnPacket<RecvUpdateSwitchResp>(MsgType.UPD_SWITCH_RESPONE);
        packetMana.addUnPacket<RecvNoticeResp>(MsgType.UPD_NOTICE_RESPONE);
        packetMana.addUnPacket<RecvQueryDictUpdateCommon>(MsgType.PROTO_RSP_QUERY_DICT_UPDATE_COMMON);
        packetMana.addUnPacket<RecvErrorRespone>(MsgType.ERROR_RESPONE);
        // Scene and in-room messages follow: scene state and info, entering and leaving a room,
        // players joining, hits, shots, seat changes, info changes, heartbeat and scene sync.
        packetMana.addUnPacket<RecvSceneState>(MsgType.SCENESTATERESPONE);
        packetMana.addUnPacket<RecvEnterRoom>(MsgType.INTOGAMERESPONE);
        packetMana.addUnPacket<RecvQuitRoom>(MsgType.OUTGAMERESPONE);
        packetMana.addUnPacket<RecvSceneInfo>(MsgType.SCENERESPONE);
        packetMana.addUnPacket<RecvUserJoin>(MsgType.PLAYERJOINRESPONE);
        packetMana.addUnPacket<RecvCatchFish>(MsgType.HITFISHRESPONE);
        packetMana.addUnPacket<RecvUserShoot>(MsgType.SHOOTRESPONE);
        // PROTO_DOUBLE_REWARD and PROTO_DOUBLE_REWARD_READY map to RecvEnergyGun and
        // RecvEnergyGunReady. Because the type names and the message names differ, trace a message
        // by its MsgType value rather than by its type name.
        packetMana.addUnPacket<RecvEnergyGun>(MsgType.PROTO_DOUBLE_REWARD);
        packetMana.addUnPacket<RecvEnergyGunReady>(MsgType.PROTO_DOUBLE_REWARD_READY);
        packetMana.addUnPacket<RecvChangeSeat>(MsgType.CHANGE_SEAT_RESPONE);
        packetMana.addUnPacket<RecvUserChangeInfo>(MsgType.PLAYERINFOCHANGERESPONE);
        packetMana.addUnPacket<RecvHeartBeat>(MsgType.CLIENT_HEARTBEAT_RESPONE);
        packetMana.addUnPacket<RecvSyncScene>(MsgType.SYNC_SCENE_RESPONE);
        // ACCOUNTALMSINFORESPONE and ACCOUNTALMSRESPONE map to RecvDoleInfo and RecvGetDole,
        // followed by the money-gain notify and the hall buy response.
        packetMana.addUnPacket<RecvDoleInfo>(MsgType.ACCOUNTALMSINFORESPONE);
        packetMana.addUnPacket<RecvGetDole>(MsgType.ACCOUNTALMSRESPONE);
        packetMana.addUnPacket<RecvUserGainMoneyNotify>(MsgType.USER_GAIN_MONEY_NOTIFY);
        packetMana.addUnPacket<RecvNewBuyItem>(MsgType.HALL_BUY_ITEM_RESPONSE);
        // Track-skill end, skill duration and track-fish sync notifies map to the lock-fish and
        // skill cooldown types.
        packetMana.addUnPacket<RecvLockFishEndNotify>(MsgType.USER_TRACKSKILL_END_NOTIFY);
        packetMana.addUnPacket<RecvSkillCDTimeNotify>(MsgType.USER_SKILL_DURATION_NOTIFY);
        packetMana.addUnPacket<RecvLockFishStartNotify>(MsgType.USER_TRACK_FISH_NOTIFY_SYNC);
        packetMana.addUnPacket<RecvGetItem>(MsgType.FISH_GAIN_ITEMS_NOTIFY);
        // WEARED_ITEMS_NOTIFY maps to RecvSyncBarbette, while WEARED_ITEMS_RESPONSE further down
        // maps to RecvWearedItems. The notify and the response of the same name are therefore read
        // into different types.
        packetMana.addUnPacket<RecvSyncBarbette>(MsgType.WEARED_ITEMS_NOTIFY);
        packetMana.addUnPacket<RecvtDictCommen>(MsgType.HALL_COMMON_DICT_RESPONSE);
        // Recharge and purchase responses: RECHARGE_RESPONE and RECHARGE_RESPONE_EX each have
        // their own type, and VIP package query and purchase, item purchase, pay limit and ticket
        // exchange follow.
        packetMana.addUnPacket<RecvCheckRecharge>(MsgType.RECHARGE_CHECKEX_RESPONE);
        packetMana.addUnPacket<RecvRecharge>(MsgType.RECHARGE_RESPONE);
        packetMana.addUnPacket<RecvRechargeEx>(MsgType.RECHARGE_RESPONE_EX);
        packetMana.addUnPacket<RecvVipPackage>(MsgType.QUERY_DISCOUNTGIFTEX_RESPONE);
        packetMana.addUnPacket<RecvBuyVipPackage>(MsgType.BUYRET_DISCOUNTGIFT_RESPONE);
        packetMana.addUnPacket<RecvBuyItem>(MsgType.BUY_ITEM_RESPONE);
        packetMana.addUnPacket<RecvIPayLimit>(MsgType.IAPPPAY_LIMIT_RESPONSE);
        packetMana.addUnPacket<RecvTicketExchangeRespone>(MsgType.TICKET_EXCHANGE_RESPONE);
        // Mail messages: list, new-mail notify, read, and reward collection.
        packetMana.addUnPacket<RecvMailList>(MsgType.NEW_MAILLIST_RESPONE);
        packetMana.addUnPacket<RecvNewMail>(MsgType.NEW_MAIL_NOTIFY);
        packetMana.addUnPacket<RecvReadMail>(MsgType.READ_NEWMAIL_RESPONE);
        packetMana.addUnPacket<RecvMailReward>(MsgType.RECEIVE_MAIL_REWARD_RESPONE);
        // Level query, level-up notify and level sync each map to a separate type.
        packetMana.addUnPacket<RecvUserLevel>(MsgType.USER_LEVEL_RESPONSE);
        packetMana.addUnPacket<RecvUserLevelUp>(MsgType.USER_LEVEL_UP_NOTIFY);
        packetMana.addUnPacket<RecvUserLevelSync>(MsgType.USER_LEVEL_SYNC);
        packetMana.addUnPacket<RecvHitFishMiss>(MsgType.HITFISHMISSRESPONE);
        // Bank coin access, object and fare item use, and the backpack change notify and package
        // info response follow. PACKAGE_INFO_RESPONSE maps to RecvBackpackList, separate from the
        // item count type registered near the top.
        packetMana.addUnPacket<RecvAccessBankCoinResponse>(MsgType.ACCESS_BANK_COIN_RESPONE);
        packetMana.addUnPacket<RecvUseObjectItemRespone>(MsgType.USE_OBJECT_ITEM_RESPONE);
        packetMana.addUnPacket<RecvUseTelFareItemRespone>(MsgType.USE_TEL_FARE_ITEM_RESPONE);
        packetMana.addUnPacket<RecvBackpackModelChange>(MsgType.PACKAGE_INFO_CHANGE_NOTIFY);
        packetMana.addUnPacket<RecvUseProps>(MsgType.USE_ITEM_RESPONSE);
        packetMana.addUnPacket<RecvBackpackList>(MsgType.PACKAGE_INFO_RESPONSE);
        packetMana.addUnPacket<RecvNewBuyItem>(MsgType.HALL_BUY_ITEM_RESPONSE);
        packetMana.addUnPacket<RecvQueryItemInfoBatch>(MsgType.QUERY_ITEM_INFO_BATCH_RESPONSE);
        // USE_TORPEDO_ITEM_RESPONSE maps to RecvSendTorpedo. The torpedo sync message at the end
        // of the method uses a different type.
        packetMana.addUnPacket<RecvSendTorpedo>(MsgType.USE_TORPEDO_ITEM_RESPONSE);
        // Rank responses for coins, tickets and rewards each have their own type.
        packetMana.addUnPacket<RecvCoinRankResponse>(MsgType.COIN_RANK_RESPONE);
        packetMana.addUnPacket<RecvTicketRankResponse>(MsgType.TICKET_RANK_RESPONE);
        packetMana.addUnPacket<RecvRewardRankResponse>(MsgType.OFFERAREWARD_RANK_RESPONSE);
        // The three identity messages map in order: submit to RecvAuthenticationStatus, limit to
        // RecvAuthenticationFlag and query to RecvIdentificationStatus.
        packetMana.addUnPacket<RecvAuthenticationStatus>(MsgType.HALL_SUBMIT_IDINFO_RESPONSE);
        packetMana.addUnPacket<RecvAuthenticationFlag>(MsgType.HALL_LIMIT_IDINFO_RESPONE);
        packetMana.addUnPacket<RecvIdentificationStatus>(MsgType.HALL_QUERY_IDINFO_RESPONSE);
        // Timed gift query and receive, sign-in query and sign-in, verify code, recharge exchange
        // notify, and account info update and upload token follow.
        packetMana.addUnPacket<RecvSharpTimeGiftStatus>(MsgType.QUERY_SHARPTIME_GIFT_RESPONE);
        packetMana.addUnPacket<RecvReceiveSharpTimeGift>(MsgType.RECEIVE_SHARPTIME_GIFT_RESPONE);
        packetMana.addUnPacket<RecvSignInStatus>(MsgType.QUERY_SIGNIN_RESPONE);
        packetMana.addUnPacket<RecvSignIn>(MsgType.SSIGNIN_RESPONE);
        packetMana.addUnPacket<RecvVerifyCodeRespone>(MsgType.VERIFY_CODE_RESPONE);
        packetMana.addUnPacket<RecvExchangeRechargeNotify>(MsgType.EXCHANGE_RECHARGE_NOTIFY);
        packetMana.addUnPacket<RecvUpdateUserInfo>(MsgType.UPDATEACCTINFORESPONE);
        packetMana.addUnPacket<RecvUploadCheck>(MsgType.PROTO_RSP_GETUPLOADTOKEN);
        // Account info query and update map to the autograph types. After them come daily and new
        // tasks, user group, nickname, gift codes and present info.
        packetMana.addUnPacket<RecvAutographInfo>(MsgType.QUERY_ACCT_INFO_RESPONSE);
        packetMana.addUnPacket<RecvChgAutographInfo>(MsgType.HALL_UPDATE_ACCT_INFO_RESPONSE);
        packetMana.addUnPacket<RecvDailyTask>(MsgType.QUERY_LIVENESS_TASK_INFO_RESPONE);
        packetMana.addUnPacket<RecvDailyTaskReceiveActivity>(MsgType.GET_LIVENESS_GIFT_RESPONE);
        packetMana.addUnPacket<RecvQueryTaskInfo>(MsgType.TASK_INFO_NEW_RESPONE);
        packetMana.addUnPacket<RecvYungroup>(MsgType.USER_GROUP_RESPONSE);
        packetMana.addUnPacket<RecvGetNick>(MsgType.GETNICKIFUPDATERESPONE);
        packetMana.addUnPacket<RecvCdkeyExchange>(MsgType.USE_GIFT_RESPONE);
        packetMana.addUnPacket<RecvUserPresentInfo>(MsgType.USER_PRESENT_INFO_RESPONSE);
        // Item compound info and compound, worn items, quota info, and present condition, check
        // and send map here. So do item wear, user nick and bank password change.
        packetMana.addUnPacket<RecvItemCompoundInfo>(MsgType.ITEM_COMPOUND_INFO_RESPONSE);
        packetMana.addUnPacket<RecvItemCompound>(MsgType.ITEM_COMPOUND_RESPONSE);
        packetMana.addUnPacket<RecvWearedItems>(MsgType.WEARED_ITEMS_RESPONSE);
        packetMana.addUnPacket<RecvDictQuotaInfo>(MsgType.DICT_QUOTA_INFO_RESPONSE);
        packetMana.addUnPacket<RecvPresentCond>(MsgType.PRESENT_COND_RESPONSE);
        packetMana.addUnPacket<RecvPresentBarbetteCheck>(MsgType.PRESENT_CHECK_RESPONSE);
        packetMana.addUnPacket<RecvPresentBarbette>(MsgType.PRESENT_RESPONSE);
        packetMana.addUnPacket<RecvItemWear>(MsgType.ITEM_WEAR_RESPONSE);
        packetMana.addUnPacket<RecvUserNick>(MsgType.USER_NICK_RESPONSE);
        packetMana.addUnPacket<RecvModifyBankPwd>(MsgType.MODIFY_BANK_PASSWD_RESPONE);
        // PRESENT_RECORD_RESPONSE_V1 is the present record value registered here, and
        // QUERY_REWARDINFO_RESPONE maps to RecvReward.
        packetMana.addUnPacket<RecvPresentRecord>(MsgType.PRESENT_RECORD_RESPONSE_V1);
        packetMana.addUnPacket<RecvReward>(MsgType.QUERY_REWARDINFO_RESPONE);
        // Operational activity messages: activity list, details, reward and rule. The seven-day
        // recharge info and lottery draw map to the prize draw types, and the fortune cat and
        // win-lottery messages map to the lucky cat types.
        packetMana.addUnPacket<RecvActivityToggleList>(MsgType.ACTIVITY_LIST_RESPONE);
        packetMana.addUnPacket<RecvActivityDetails>(MsgType.QUERY_OPERATE_ACTIVITY_RESPONE);
        packetMana.addUnPacket<RecvGetReward>(MsgType.GET_OPERATE_ACTIVITY_RESPONE);
        packetMana.addUnPacket<RecvGetRule>(MsgType.RULE_OPERATE_ACTIVITY_RESPONE);
        packetMana.addUnPacket<RecvActivityPrizeDrawPrizes>(MsgType.SEVENDAYS_RECHARGE_INFO_RESPONSE);
        packetMana.addUnPacket<RecvActivityPrizeDraw>(MsgType.LOTTERY_DRAW_RESPONSE);
        packetMana.addUnPacket<RecvLuckyCatPrizes>(MsgType.FORTUNECAT_INFO_RESPONSE);
        packetMana.addUnPacket<RecvActivitySignInV2Info>(MsgType.SIGNIN_INFO_RESPONSE);
        packetMana.addUnPacket<RecvLuckyCatRecord>(MsgType.WINLOTTERY_INFO_RESPONSE);
        // Challenge messages: list, signup, dynamic rank, status notify and full rank.
        packetMana.addUnPacket<RecvMatchList>(MsgType.CHALLENGE_LIST_RESPONSE);
        packetMana.addUnPacket<RecvSignUp>(MsgType.CHALLENGE_SIGNUP_RESPONSE);
        packetMana.addUnPacket<RecvMatchRank>(MsgType.CHALLENGE_DYNAMIC_RANK_RESPONSE);
        packetMana.addUnPacket<RecvMatchStatus>(MsgType.CHALLENGE_STATUS_NOTIFY);
        packetMana.addUnPacket<RecvMatchDetailRank>(MsgType.CHALLENGE_RANK_RESPONSE);
        // Treasure notice, reset, open, detail and chest lottery responses.
        packetMana.addUnPacket<RecvTreasureBulleting>(MsgType.TREASURE_NOTICE_RESPONSE);
        packetMana.addUnPacket<RecvResetTreasure>(MsgType.TREASURE_RESET_RESPONSE);
        packetMana.addUnPacket<RecvTreasureChestOpen>(MsgType.TREASURE_OPEN_RESPONSE);
        packetMana.addUnPacket<RecvTreasureDetail>(MsgType.TREASURE_DETAIL_RESPONSE);
        packetMana.addUnPacket<RecvGetTreasure>(MsgType.TREASURE_CHEST_LOTTERY_RESPONSE);
        // Auction messages, including notifies and the rule text. GET_DELIVERY_ADDRESS_RESPONSE
        // and SET_DELIVERY_ADDRESS_RESPONSE map to the auction user info types.
        packetMana.addUnPacket<RecvAuctionItems>(MsgType.AUCTION_ITEM_INFO_RESPONSE);
        packetMana.addUnPacket<RecvAuctionExchange>(MsgType.AUCTION_SHARE_RESPONSE);
        packetMana.addUnPacket<RecvAuctionOnGoing>(MsgType.AUCTION_ONGOING_RESPONSE);
        packetMana.addUnPacket<RecvAuctionPublish>(MsgType.AUCTION_PUBLISH_RESPONSE);
        packetMana.addUnPacket<RecvAuctionNewest>(MsgType.AUCTION_LAST_PUBLISH_RESPONSE);
        packetMana.addUnPacket<RecvAuctionHistory>(MsgType.AUCTION_HISTORY_RESPONSE);
        packetMana.addUnPacket<RecvAuctionUserInfo>(MsgType.GET_DELIVERY_ADDRESS_RESPONSE);
        packetMana.addUnPacket<RecvAuctionSubmitUserInfo>(MsgType.SET_DELIVERY_ADDRESS_RESPONSE);
        packetMana.addUnPacket<RecvAuctionPublishNotify>(MsgType.PROTO_SYN_AUCTIONPUBLISHINFONOTIFY);
        packetMana.addUnPacket<RecvAuctionItemsSync>(MsgType.AUCTION_SHARE_INFO_NOTIFY);
        packetMana.addUnPacket<RecvAuctionHelpContent>(MsgType.PROTO_RSP_GETAUCTIONRULE);
        // Diamond-to-coin exchange and the treasure chest title and info queries.
        packetMana.addUnPacket<RecvDiamondToGold>(MsgType.DIAMOND_EX_COIN_RESPONE);
        packetMana.addUnPacket<RecvTreasureTitle>(MsgType.QUERY_TREASURE_CHEST_TITLE_RESPONE);
        packetMana.addUnPacket<RecvTreasureItemInfo>(MsgType.QUERY_TREASURE_CHEST_INFO_RESPONSE);
        // USER_WEARED_ITEMS_RESPONSE maps to RecvUserEquipedItem. ITEM_WEAR_RESPONSE_V1 maps to
        // RecvEquippingItem, a different type from the one tied to ITEM_WEAR_RESPONSE above.
        packetMana.addUnPacket<RecvUserEquipedItem>(MsgType.USER_WEARED_ITEMS_RESPONSE);
        packetMana.addUnPacket<RecvEquippingItem>(MsgType.ITEM_WEAR_RESPONSE_V1);
        // Arena rank and reward, wealth rank, and USER_TOTAL_ONLINE_NOTIFY mapped to
        // RecvAntiAddictionStatus.
        packetMana.addUnPacket<RecvArenaRank>(MsgType.ARENA_RANK_RESPONE_NEW);
        packetMana.addUnPacket<RecvGetArenaReward>(MsgType.ARENA_REWARD_RESPONE);
        packetMana.addUnPacket<RecvWealthRank>(MsgType.WEALTH_RANK_RESPONSE);
        packetMana.addUnPacket<RecvAntiAddictionStatus>(MsgType.USER_TOTAL_ONLINE_NOTIFY);
        // Password reset verify code, password reset and account registration responses.
        packetMana.addUnPacket<RecvPwdResetVerifyCode>(MsgType.FINDPASSWD_VERIFYCODE_NEW_RESPONE);
        packetMana.addUnPacket<RecvResetPwd>(MsgType.RESET_PASSWD_NEW_RESPONE);
        packetMana.addUnPacket<RecvRegisterAccount>(MsgType.REGISTER_RESPONSE);
        // PointsRaceStatusNotify and, further down, SyncNewMsgNotify lack the Recv prefix. They
        // are passed to addUnPacket the same way, so the prefix is not what this call keys on.
        packetMana.addUnPacket<PointsRaceStatusNotify>(MsgType.POINT_COMPETE_STATUS_NOTIFY);
        packetMana.addUnPacket<RecvPointsRaceInfo>(MsgType.HALL_COMPETE_INFO_RESPONSE);
        packetMana.addUnPacket<RecvPointsRaceRank>(MsgType.HALL_COMPETE_RANK_RESPONSE);
        // Customer service responses, seven-day login data and reward, month card info and reward,
        // and red dot query and clear.
        packetMana.addUnPacket<RecvService>(MsgType.PROTO_GAME_CUSTMOER_RESPONSE);
        packetMana.addUnPacket<RecvServiceOpenTime>(MsgType.PROTO_NEW_GAME_CUSTMOER_RESPONSE);
        packetMana.addUnPacket<RecvSevenDaysLoginData>(MsgType.NEWBEE_LOGIN_INFO_RESPONSE);
        packetMana.addUnPacket<RecvSevenDaysReward>(MsgType.RECEIVE_NEWBEE_REWARD_RESPONSE);
        packetMana.addUnPacket<RecvMonthCardInfo>(MsgType.USER_MONTH_CARD_RESPONSE);
        packetMana.addUnPacket<RecvReceiveMonthCardReward>(MsgType.RECEIVE_MONTH_CARD_REWARD_RESPONSE);
        packetMana.addUnPacket<RecvRedDotInfo>(MsgType.GET_RED_POINT_STATUS_RESPONSE);
        packetMana.addUnPacket<RecvSetRedDotStatus>(MsgType.CLEAR_RED_POINT_STATUS_RESPONSE);
        // Message board info, publish response and new message notify.
        packetMana.addUnPacket<RecvMsgbrdInfo>(MsgType.PROTO_RSP_MSG_BOARD_INFO);
        packetMana.addUnPacket<RecvPublishMsg>(MsgType.PROTO_RSP_PUBLISH_MSG);
        packetMana.addUnPacket<SyncNewMsgNotify>(MsgType.PROTO_SYN_NEW_MSG_NOTIFY);
        // The last pairing: the torpedo use sync goes to RecvUserTorpedoSync, not to
        // RecvSendTorpedo, which handles the use response.
        packetMana.addUnPacket<RecvUserTorpedoSync>(MsgType.USE_TORPEDO_TIEM_SYNC);
    }
}
