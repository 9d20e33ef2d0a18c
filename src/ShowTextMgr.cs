/*
 * Collects five notify displays found under its ShowNotifyMgr child and exposes each one through a
 * read-only property typed as an interface, so callers go through IShowTextMgr rather than the
 * concrete components.
 */
using UnityEngine;


public class ShowTextMgr : MonoBehaviour, IShowTextMgr
{
    /// <summary>
    /// Three fields share the seat-notify interface, so callers see the vip entry, here and energy
    /// displays through the same interface type.
    /// </summary>
    private IShowTicketInfoMgr _ticketInfoMgr = null;
    private IShowNotifyMgr     _roomNameMgr = null;
    private IShowSeatNotifyMgr _vipEnterMgr = null;
    private IShowSeatNotifyMgr _hereMgr = null;
    private IShowSeatNotifyMgr _energyMgr = null;

    //------------------------------------------------------------------------
    public ShowTextMgr()
    {
    }

    /// <summary>
    /// Each lookup uses a fixed child path below this transform. The properties return null until
    /// Awake has run, because the fields start as null.
    /// </summary>
    private void Awake()
    {
        _ticketInfoMgr = UITools.findChild<ShowTicketInfoMgr>(transform,
            "ShowNotifyMgr/ShowTicketInfoMgr", false);

        _roomNameMgr = UITools.findChild<ShowRoomNameMgr>(transform,
            "ShowNotifyMgr/ShowRoomNameMgr", false);

        _vipEnterMgr = UITools.findChild<ShowVipEnterMgr>(transform,
            "ShowNotifyMgr/ShowVipEnterMgr", false);

        _hereMgr = UITools.findChild<ShowHereMgr>(transform,
            "ShowNotifyMgr/ShowHereMgr", false);

        _energyMgr = UITools.findChild<ShowEnergyMgr>(transform, 
            "ShowNotifyMgr/ShowEnergyMgr", false);

    }

    public IShowTicketInfoMgr  ticketInfoMgr {
        get { return _ticketInfoMgr; }
    }

    public IShowNotifyMgr      roomNameMgr {
        get { return _roomNameMgr; }
    }

    public IShowSeatNotifyMgr  vipEnterMgr {
        get { return _vipEnterMgr; }
    }

    public IShowSeatNotifyMgr hereMgr {
        get { return _hereMgr; }
    }

    public IShowSeatNotifyMgr energyMgr {
        get { return _energyMgr; }
    }
}
//------------------------------------------------------------------------
