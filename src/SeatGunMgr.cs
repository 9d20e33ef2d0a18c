/*
 * Manages which seat gun component is active under the GunRoot child and switches between gun
 * types by naming convention. Each SeatGunType maps to a child named Gun_<type> and a component
 * class SeatGun<type>, which getSeatGun finds or adds by reflection. loadGun and changeSeatGun
 * swap the current gun and carry over the user, the self flag and the aim direction. clear resets
 * the type to Normal and drops the cached gun, so the curSeatGun getter rebuilds it lazily. Aiming
 * calls are ignored while isLockFish is set unless forced.
 */
using QWData;
using System;
using UnityEngine;

public class SeatGunMgr : QWMonoBehaviour, ISeatGunMgr
{
   protected Transform _gunRootTrans;
   private SeatGunBase _curSeatGun;
   private SeatGunType _curSeatGunType;
   private SeatGunSkinType _curSeatGunSkinType;
   private SeatGunType _preSeatGunType;

   [HideInInspector]
   public bool isSelf
   {
      get
      {
         return this.curSeatGun.isSelf;
      }
      set
      {
         if (this.curSeatGun != null)
         {
            this.curSeatGun.isSelf = value;
         }
      }
   }

   public IRoomUser curUser
   {
      get
      {
         return this.curSeatGun.curUser;
      }
   }

   public SeatGunBase curSeatGun
   {
      get
      {
         if (this._curSeatGun == null)
         {
            this._curSeatGun = this.getSeatGun(this.curSeatGunType);
         }
         return this._curSeatGun;
      }
   }

   public SeatGunType curSeatGunType
   {
      get
      {
         return this._curSeatGunType;
      }
   }

   public SeatGunSkinType curSeatGunSkinType
   {
      get
      {
         return this._curSeatGunSkinType;
      }
   }

   public SeatGunType preSeatGunType
   {
      get
      {
         return this._preSeatGunType;
      }
   }

   public bool isLockFish { get; set; }

   protected override void onAwake()
   {
      base.onAwake();
      this.isLockFish = false;
      this._gunRootTrans = this._transform.FindChild("GunRoot");
      // Hides every Gun_ child at start, so only the child that getSeatGun activates is visible.
      foreach (Transform transform in this._gunRootTrans)
      {
         if (transform.gameObject.name.IndexOf("Gun_") == 0)
         {
            transform.gameObject.SetActive(false);
         }
      }
   }

   private SeatGunBase getSeatGun(SeatGunType type)
   {
      // For SeatGunType.Normal this gives the class name SeatGunNormal and the child Gun_Normal.
      string text = string.Format("SeatGun{0}", type.ToString());
      string name = string.Format("Gun_{0}", type.ToString());
      Transform transform = this._gunRootTrans.Find(name);
      if (transform == null)
      {
         return null;
      }
      transform.gameObject.SetActive(true);
      // Rejects a class that does not derive from SeatGunBase; the child has already been
      // activated by this point.
      if (!Type.GetType(text).IsSubclassOf(typeof(SeatGunBase)))
      {
         Debug.Log(text + " is not subclass of SeatGunBase");
         return null;
      }
      // Reuses an existing component of that class on the child, otherwise adds one at runtime.
      SeatGunBase seatGunBase = transform.GetComponent(text) as SeatGunBase;
      if (seatGunBase == null)
      {
         seatGunBase = (transform.gameObject.AddComponent(Type.GetType(text)) as SeatGunBase);
      }
      return seatGunBase;
   }

   public void changeSeatGun(SeatGunType type)
   {
      if (this.curSeatGunType == type)
      {
         return;
      }
      // Needs a gun that is already loaded, because the new gun copies its user and direction.
      if (this._curSeatGun == null)
      {
         return;
      }
      SeatGunBase curSeatGun = this._curSeatGun;
      this._preSeatGunType = this._curSeatGunType;
      this._curSeatGunType = type;
      SeatGunBase seatGunBase = this.getSeatGun(type);
      if (!SystemObjectEx.IsNullOrDestroyed(seatGunBase))
      {
         seatGunBase.isSelf = this.isSelf;
         seatGunBase.loadGun(curSeatGun.curUser);
         seatGunBase.setDirect(curSeatGun.getDirect());
      }
      // The old gun exits only after the new one has taken its user and direction. _curSeatGun
      // becomes null if the child was missing or the class was rejected.
      this._curSeatGun = seatGunBase;
      curSeatGun.onExit();
   }

   public void setDuration(float duration)
   {
      this._curSeatGun.duration = duration;
   }

   public void clear()
   {
      this._curSeatGunType = SeatGunType.Normal;
      this._curSeatGunSkinType = SeatGunSkinType.None;
      this._curSeatGun.clear();
      this._curSeatGun = null;
   }

   public void setDirect(Vector3 direction, bool force = false)
   {
      // While locked onto a fish, aim changes are dropped unless force is true; the same rule
      // holds in each setDirect overload.
      if (!force && this.isLockFish)
      {
         return;
      }
      this.curSeatGun.setDirect(direction);
   }

   public void setDirect(Vector2 worldPos, bool force = false)
   {
      if (!force && this.isLockFish)
      {
         return;
      }
      this.curSeatGun.setDirect(worldPos.x, worldPos.y);
   }

   public void setDirect(float x, float y, bool force = false)
   {
      if (!force && this.isLockFish)
      {
         return;
      }
      this.curSeatGun.setDirect(x, y);
   }

   public Vector3 getDirect()
   {
      return this.curSeatGun.getDirect();
   }

   public void shoot(uint order = 0u)
   {
      ValbeRo.SoundManager.instance.playGame("cannon/common_fire", 1f);
      this.curSeatGun.shoot(order);
   }

   public void loadGun(IRoomUser user)
   {
      ISeatInfo userSeat = GameController.getUserSeat(user.seat);
      if (SystemObjectEx.IsNullOrDestroyed(userSeat))
      {
         return;
      }
      // Exits the previous gun before the user's gunType selects the new one. isSelf is set before
      // loadGun, so the new gun's resource lookup sees the right flag.
      this._curSeatGun.onExit();
      SeatGunType gunType = user.gunType;
      this._curSeatGunType = gunType;
      this._curSeatGun = this.getSeatGun(this.curSeatGunType);
      this.isSelf = user.isSelf;
      this.curSeatGun.loadGun(user);
   }
}
