/*
 * Static helpers that ask the room data for a gun entry and send a change request for its Gun_ID.
 * The relative pickers step from the local user's current gun, and the min and max pickers need no
 * user. Each returns true only when a request was sent, so false means the room gave no gun and
 * nothing went out.
 */
using UnityEngine;
using QWData;
using DaldaDor;

public class ChangeGunMgr
{
    public static void changeGun(int gunId)
    {
        ReqChangeGun req = new ReqChangeGun();
        // The int id is cast to uint for the request, so a negative id would wrap to a large
        // unsigned value.
        req.send((uint)gunId);
    }

    public static bool changeNextGun()
    {
        IRoomUser self = DataGame.instance.room.getSelf();
        // With no local user (null or destroyed) there is no current gun to step from, so no
        // request is made.
        if (SystemObjectEx.IsNullOrDestroyed(self))
        {
            return false;
        }

        LanvoVex.tDictGun gun = DataGame.instance.room.getSelfNextGun(self.curGun);

        if (gun != null)
        {
            changeGun(gun.Gun_ID);
            return true;
        }
        return false;
    }

    public static bool changePreGun()
    {
        IRoomUser self = DataGame.instance.room.getSelf();
        if (SystemObjectEx.IsNullOrDestroyed(self))
        {
            return false;
        }
        LanvoVex.tDictGun gun = DataGame.instance.room.getSelfPreGun(self.curGun);
        if (gun != null)
        {
            changeGun(gun.Gun_ID);
            return true;
        }
        return false;
    }

    public static bool changeMinGun()
    {
        LanvoVex.tDictGun gun = DataGame.instance.room.getSelfMinGun();
        if (gun != null)
        {
            changeGun(gun.Gun_ID);
            return true;
        }
        return false;
    }

    public static bool changeMaxGun()
    {
        LanvoVex.tDictGun gun = DataGame.instance.room.getSelfMaxGun();
        if (gun != null)
        {
            changeGun(gun.Gun_ID);
            return true;
        }
        return false;
    }
}
