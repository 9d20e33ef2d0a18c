/*
 * Flies a torpedo from a user's gun point toward the stored target _to, then swaps it for a bomb.
 * play sets up the bomb data, places the torpedo and raises flag; onUpdate steps it forward each
 * frame while flag is set; on arrival MoveComplete hides the torpedo, shows the bomb and calls
 * onPlay.
 */
using UnityEngine;

using UnityEngine.UI;


using System;



using QWData;



public class TorpedoBombEfft : BaseEffect
{
    private GameObject _goBomb;

    private GameObject _goTorpedo;

    UnityEngine.UI.Image _imgTorpedoIcon;

    Vector3 _to;

    ISeatInfo _seatInfo;

	public uint price;

    TorpedoBomb _torpedoBomb;

    bool flag;

    protected override void onAwake()
    {
        base.onAwake();

        _goBomb = _transform.FindChild("Bomb").gameObject;

        _goTorpedo = _transform.FindChild("Torpedo").gameObject;

        _imgTorpedoIcon = UITools.findChild<Image>(_transform, "Torpedo/Icon");

        _torpedoBomb = UITools.findChild<TorpedoBomb>(_transform, "Bomb");
    }

    protected override void onUpdate()
    {
        base.onUpdate();

        if (flag)
        {
            // Arrival is checked before stepping, so completion fires one frame after reaching
            // _to; with 1.0 units left, the positions go 0.7, 0.4, 0.1 and then 0 units from _to.
            if (_transform.position == _to)
            {
                flag = false;
                MoveComplete();
            }

            _transform.position = Vector3.MoveTowards(_transform.position, _to, 0.3f);
        }
    }

    public void play(uint uin,uint price,Action action)
    {
        flag = true;

        ShowTorpedo(true);

        // The caller's action runs when the TorpedoBomb child's onComplete is called.
        if (null != _torpedoBomb)
    	{
            _torpedoBomb.OnCompleteAction = action;

            _torpedoBomb.price = price;

			_torpedoBomb.uin = uin;
		}

        _seatInfo = GameController.getUserSeat(uin);

        // No seat for this user: stop moving and hide right away.
        if (null == _seatInfo)
        {
            flag = false;
            hide();
            return;
        }

        _transform.position = _seatInfo.gunPoint;

        // The rotation is reset first so the torpedo points along the direction to _to instead of
        // adding a turn on top of a previous play.
        _goTorpedo.transform.rotation = Quaternion.Euler(Vector3.zero);

        _goTorpedo.transform.Rotate(new Vector3(0f, 0f, GlobalTool.angle((_to - _seatInfo.gunPoint).normalized)));
    }

    void MoveComplete()
    {
        ShowTorpedo(false);
        onPlay();
    }

    void ShowTorpedo(bool show)
    {
        _goTorpedo.SetActive(show);
        _goBomb.SetActive(!show);
    }

    public void SetTorpedoIcon(string spriteName)
    {
        if (null != _imgTorpedoIcon)
        {
            _imgTorpedoIcon.setPic("Atlas/Shop/Shop", spriteName);
        }
    }
}
