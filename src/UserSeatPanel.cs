/*
 * Keeps one seat-info component per table seat and keeps it in step with room data as game events
 * arrive. Start builds the four seats, shows the local player's join texts, then registers the
 * handlers. Most handlers turn the event parameter into a room user, find that user's seat entry
 * in the dictionary and ask it to redraw one part or clear itself. Lookups by uin go through the
 * room's user list to reach the seat key.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

using QWData;

public class UserSeatPanel : QWMonoBehaviour, IUserSeatMgr {

    /// <summary>
    /// Returns null while no game controller exists, so callers must check the result before use.
    /// </summary>
    public static IUserSeatMgr instance {
        get {
            return ValbeRo.ControllerBase<GameController>.instance != null ? ValbeRo.ControllerBase<GameController>.instance.userSeatMgr : null;
        }
    }

    /// <summary>
    /// Keyed by seat and filled for the four seats by initUserList; each value is a component added
    /// to this game object.
    /// </summary>
    Dictionary<UserSeat, BaseSeatInfo> _userSeatList = new Dictionary<UserSeat, BaseSeatInfo>();

    private uint _maxUserCount { get; set; }

    /// <summary>
    /// Seats are built before handlers are registered, so a handler that indexes the dictionary
    /// directly finds the four seats already present.
    /// </summary>
    void Start()
    {
        initUserList();

        initSelfJoinEffct();

        register((Enum)Event_GAME.userJoin, onJoin);
        register((Enum)Event_GAME.userChgBalance, onChgBalance);
        register((Enum)Event_GAME.userLeave, onLeave);
        register((Enum)Event_GAME.userChgGun, onChgGun);
        register((Enum)Event_GAME.userChgSeat, onChgSeat);

        register((Enum)Event_GAME.userLevelSync, onUserLevelSync);
        register((Enum)Event_Commen.recvUpdateAccountInfo, onMyInfoSync);
    }

    /// <summary>
    /// Reuses an existing entry or adds a new component, then resets it and binds whatever room
    /// user sits there now; an empty seat is bound with null.
    /// </summary>
    void initSeat(UserSeat seat)
    {
        BaseSeatInfo info;
        if (_userSeatList.ContainsKey(seat))
        {
            info = _userSeatList[seat];
        }
        else
        {
            info = getSeatInfo();
        }

        info.init(seat);
        info.clear();
        _userSeatList[seat] = info;

        var user = QWData.DataModule<QWData.DataGame>.instance.room.getUserBySeat(seat);
        if (SystemObjectEx.IsNullOrDestroyed(user))
        {
            _userSeatList[seat].initUser(null);
        }
        else
        {
            _userSeatList[seat].initUser(user);
        }
    }

    /// <summary>
    /// Picks the component type by room type: normal rooms take the gun-limit variant when the
    /// GUN_RATE_LIMIT switch is on, VIP and match rooms their own types, master and any other type
    /// the normal one. Each call adds a new component, and initSeat calls it only for seats not yet
    /// in the dictionary.
    /// </summary>
    BaseSeatInfo getSeatInfo()
    {
        BaseSeatInfo info = null;

        switch (QWData.DataModule<QWData.DataGame>.instance.room.roomType)
        {
            case RoomType.Normal:
                if (QWData.DataModule<QWData.DataSwitch>.instance.SwitchFlag(SwitchDefine.GUN_RATE_LIMIT, false))
                {
                    info = base.gameObject.AddComponent<GunLimitSeatInfo>();
                }
                else
                {
                    info = base.gameObject.AddComponent<NormalSeatInfo>();
                }
                break;
            case RoomType.Vip:
                info = base.gameObject.AddComponent<VipSeatInfo>();
                break;
            case RoomType.Master:
                info = base.gameObject.AddComponent<NormalSeatInfo>();
                break;
            case RoomType.Match:
                info = base.gameObject.AddComponent<MatchSeatInfo>();
                break;
            default:
                info = base.gameObject.AddComponent<NormalSeatInfo>();
                break;
        }

        return info;
    }

    void initUserList()
    {
        initSeat(UserSeat.leftTop);
        initSeat(UserSeat.leftBottom);
        initSeat(UserSeat.rightTop);
        initSeat(UserSeat.rightBottom);
    }

    void initSelfJoinEffct()
    {
        ValbeRo.ControllerBase<GameController>.instance.showTextMgr.hereMgr.show();
        ValbeRo.ControllerBase<GameController>.instance.showTextMgr.vipEnterMgr.show();
    }

    public ISeatInfo getUserSeat(UserSeat seat)
    {
        if (!_userSeatList.ContainsKey(seat))
        {
            return null;
        }

        return _userSeatList[seat];
    }

    ISeatInfo _selfSeat = null;
    /// <summary>
    /// Caches the seat and looks it up again when the cache is empty or its uin no longer matches
    /// the local user's, for example after a seat change.
    /// </summary>
    public ISeatInfo getSelfSeat()
    {
        if (_selfSeat == null)
            _selfSeat = getUserSeat(DataModule<DataUser>.instance.uin);

        if (_selfSeat == null || _selfSeat.uin != (DataModule<DataUser>.instance.uin))
            _selfSeat = getUserSeat(DataModule<DataUser>.instance.uin);

        return _selfSeat;
    }

    /// <summary>
    /// A uin of 0 or one not found in the room gives null; otherwise the user's seat is looked up
    /// in the dictionary.
    /// </summary>
    public ISeatInfo getUserSeat(uint uin)
    {
        if (uin < 1)
        {
            return null;
        }

        var user = QWData.DataModule<QWData.DataGame>.instance.room.getUserByUin(uin);
        if (user == null)
        {
            return null;
        }

        return getUserSeat(user.seat);
    }

    /// <summary>
    /// The param carries the joining uin; the user's equipped gun skin is copied from the room
    /// before the seat is drawn, and then the VIP entry text is shown for them.
    /// </summary>
    void onJoin(int id, object param)
    {
        uint uin = System.Convert.ToUInt32(param);
        if (uin == 0)
        {
            return;
        }

        var user = QWData.DataModule<QWData.DataGame>.instance.room.getUserByUin(uin);
		if (user == null){
			return;
		}
        user.gunSkinType = QWData.DataModule<QWData.DataGame>.instance.room.GetUserEquip(uin);

        addUser(user);

        ValbeRo.ControllerBase<GameController>.instance.showTextMgr.vipEnterMgr.show(user);
    }

    void onLeave(int id, object param)
    {
        var user = getUserByUinParam(param);
        if (user == null)
        {
            return;
        }

        removeUser(user.seat);
    }

    /// <summary>
    /// Redraws score and diamonds; users whose seat has no entry are ignored.
    /// </summary>
    void onChgBalance(int id, object param)
    {
        var user = getUserByUinParam(param);
        if (user == null)
        {
            return;
        }

        if (!_userSeatList.ContainsKey(user.seat))
        {
            return;
        }

        var info = _userSeatList[user.seat];
        if (info == null)
        {
            return;
        }

        info.showUserScore(user);
        info.showUserDiamond(user);
    }

    /// <summary>
    /// A null param converts to 0, so it gives null without any room lookup, just as a zero uin
    /// does.
    /// </summary>
    IRoomUser getUserByUinParam(object param)
    {
        uint uin = System.Convert.ToUInt32(param);
        if (uin == 0)
        {
            return null;
        }

        return QWData.DataModule<QWData.DataGame>.instance.room.getUserByUin(uin);
    }

    void onChgGun(int id, object param)
    {
        var user = getUserByUinParam(param);
        if (user == null)
        {
            return;
        }

        if (!_userSeatList.ContainsKey(user.seat))
        {
            return;
        }

        var info = _userSeatList[user.seat];
        if (info == null)
        {
            return;
        }

        info.showUserGun(user);
    }

    /// <summary>
    /// Only draws seats already in the dictionary; it never creates entries.
    /// </summary>
    void addUser(IRoomUser user)
    {
        if (SystemObjectEx.IsNullOrDestroyed(user))
        {
            return;
        }

        if (_userSeatList.ContainsKey(user.seat))
        {
            if (_userSeatList[user.seat] != null)
            {
                _userSeatList[user.seat].userJoin(user);
            }
        }
    }

    /// <summary>
    /// Clears the seat's coin column and each text manager for that seat, then empties the seat
    /// info and marks it as joinable.
    /// </summary>
    void removeUser(UserSeat seat)
    {
        if (_userSeatList.ContainsKey(seat))
        {
            GameController.getSceneMgr().CoinColumnMgr.clear(seat);
            ValbeRo.ControllerBase<GameController>.instance.showTextMgr.vipEnterMgr.clear(seat);
            ValbeRo.ControllerBase<GameController>.instance.showTextMgr.energyMgr.clear(seat);
            ValbeRo.ControllerBase<GameController>.instance.showTextMgr.hereMgr.clear(seat);

            var info = _userSeatList[seat];
            info.clear();
            info.showUserCanJoin(true);
        }
    }

    /// <summary>
    /// The param is the new seat number; values outside UserSeat map to Unknow and are ignored.
    /// </summary>
    void onChgSeat(int id, object param)
    {
        UserSeat seat = GlobalTool.getEnumValue<UserSeat>(Convert.ToInt32(param), UserSeat.Unknow);
        if (seat == UserSeat.Unknow)
        {
            return;
        }

        IRoomUser user = DataModule<DataGame>.instance.room.getSelf();

        // The old seat is removed before user.seat changes, because removeUser needs the old seat
        // key; the user is then added back to the room and drawn at the new seat.
        DataModule<DataGame>.instance.room.userLeave(user.uin);
        removeUser(user.seat);

        user.seat = seat;

        DataModule<DataGame>.instance.room.addUser(user as RoomUser);
        addUser(user);

        // 座位数据修改之后，再转发座位修改消息，让其他逻辑接收
        ValbeRo.EventSystem.sendEvent((Enum)Event_GAME.userChgSeatNext, null);
    }

    /// <summary>
    /// The param here is the room user whose level changed, not a uin.
    /// </summary>
    void onUserLevelSync(int id, object param)
    {
        var user = param as IRoomUser;
        if (!SystemObjectEx.IsNullOrDestroyed(user))
        {
            var info = _userSeatList[user.seat];
            if (info != null)
            {
                info.showUserLevel(user);
            }
        }
    }

    /// <summary>
    /// Runs on account info updates and redraws only the local user's lottery value.
    /// </summary>
    void onMyInfoSync(int id, object param)
    {
        var userSelf = DataModule<DataGame>.instance.room.getSelf();
        if (SystemObjectEx.IsNullOrDestroyed(userSelf))
        {
            return;
        }

        var info = _userSeatList[userSelf.seat];
        if (info != null)
        {
            info.showUserLottery(userSelf);
        }
    }
}
