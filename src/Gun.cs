/*
 * Shows or hides a gun's lock-effect image in response to lock-skill events, and tints it by
 * whether the gun belongs to the local player. onAwake finds the "LockEff" child, hides it and
 * registers four event handlers. SetUser must then assign the room user, because every handler
 * returns while _user is null. Self-lock events and ShowLock only affect the local player's gun.
 * Server lock events instead match LockFishData.uin against this gun's user.
 */
using DG.Tweening;
using QWData;
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 炮对象，挂在炮上
/// </summary>
public class Gun : QWMonoBehaviour
{
    [SerializeField]
    public Color _selfLockColor;

    [SerializeField]
    public Color _otherLockColor;

    private Transform _lockEffect;
    private Image _imgLockEffect;
    private IRoomUser _user;

	protected override void onAwake()
    {
        base.onAwake();
        _lockEffect = _transform.Find("LockEff");
        _imgLockEffect = _lockEffect.GetComponent<Image>();

        if(_lockEffect != null)
        {
            _lockEffect.gameObject.SetActive(false);
        }

        // 玩家炮锁定状态改变
        register(Event_GAME.SelfLockSkillStart, beginLock);
        register(Event_GAME.SelfLockSkillEnd, endLock);
        register(Event_GAME.LockSkillStart, UpdateLockStartFromService);
        register(Event_GAME.LockSkillEnd, UpdateLockEndFromService);
    }

     /// <summary>
     /// Handles the local player's own lock start. Comparing the user's uin with the logged-in uin
     /// means only that player's gun shows the effect.
     /// </summary>
     private void beginLock(int id, object param)
     {
        if (_user == null)
            return;
        //写死，判断是不是玩家，因为服务器给的uin是正确的
        if (_user.uin == DataModule<DataUser>.instance.uin)
        {
            if (_lockEffect != null)
            {
                _lockEffect.gameObject.SetActive(true);
            }
        }
    }

    private void endLock(int id, object param)
    {
        if (_user == null)
            return;
        if (_user.uin == DataModule<DataUser>.instance.uin)
        {
            if (_lockEffect != null)
            {
                _lockEffect.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Handles a lock start reported by the server. The param is cast to LockFishData, so any other
    /// payload type throws. Only the gun whose user uin matches turns its effect on.
    /// </summary>
    private void UpdateLockStartFromService(int id, object param)
    {
        LockFishData data = (LockFishData)param;
        if (data == null) { return; }
        if (_user == null) { return; }
        if (data.uin != _user.uin) { return; }
        if (_lockEffect != null)
        {
            _lockEffect.gameObject.SetActive(true);
        }
    }

    private void UpdateLockEndFromService(int id, object param)
    {
        LockFishData data = (LockFishData)param;
        if (data == null) { return; }
        if (_user == null) { return; }
        if (data.uin != _user.uin) { return; }
        if (_lockEffect != null)
        {
            _lockEffect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Picks the effect colour by ownership, then syncs visibility with isLocking. The user must
    /// not be null here.
    /// </summary>
    public void SetUser(IRoomUser user)
    {
        _user = user;
        //写死
        if (user.uin == DataModule<DataUser>.instance.uin)
        {
            _imgLockEffect.color = _selfLockColor;
        }
        else
        {
            _imgLockEffect.color = _otherLockColor;
        }

        ShowLock();
    }

    /// <summary>
    /// Only the local player's gun takes its state from isLocking. Other guns keep whatever the
    /// server events last set.
    /// </summary>
    void ShowLock()
    {
        if(_user != null)
        {
            if(_lockEffect != null)
            {
                if (_user.uin == DataModule<DataUser>.instance.uin)
                {
                    _lockEffect.gameObject.SetActive(_user.isLocking);
                }
            }
        }
    }

    protected override void onStart()
    {
        base.onStart();
        // Repeats the sync so a user assigned before start is shown correctly. With no user yet it
        // does nothing.
        ShowLock();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        if (_lockEffect != null)
        {
            _lockEffect.gameObject.SetActive(false);
        }
    }
}
