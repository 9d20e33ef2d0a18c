using QWData;
using UnityEngine;

public class SeatGunNormal : SeatGunBase
{
   protected override void onAwake()
   {
      base.isNormalGun = true;
      base.onAwake();
   }

   protected override string loadGunResName(string gunResPath)
   {
      string result;
      // No skin, or no skin object: the resource name is only the "_self" suffix or empty.
      if (base.curUser.gunSkinType == SeatGunSkinType.None || SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin))
      {
         string text;
         if (this.isSelf)
         {
            text = "_self";
         }
         else
         {
            text = string.Empty;
         }
         result = text;
         return result;
      }
      // A skin with no current gun also falls back to the plain suffix.
      if (SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin.curGun))
      {
         string text;
         if (this.isSelf)
         {
            text = "_self";
         }
         else
         {
            text = string.Empty;
         }
         result = text;
         return result;
      }
      result = base.curUser.gunSKin.curGun.Gun_Res;
      return result;
   }

   protected override string loadGunResPath(string gunResPath)
   {
      string result;
      if (base.curUser.gunSkinType == SeatGunSkinType.None || SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin))
      {
         // Unskinned path, e.g. gunResPath "Gun_1" for your own seat gives
         // "GameScene/Guns/Gun_1/Gun_1_self".
         string format = "GameScene/Guns/{0}/{0}{1}";
         string arg = gunResPath;
         string arg2;
         if (this.isSelf)
         {
            arg2 = "_self";
         }
         else
         {
            arg2 = string.Empty;
         }
         result = string.Format(format, arg, arg2);
         return result;
      }
      if (SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin.curGun))
      {
         string format = "GameScene/Guns/{0}/{0}{1}";
         string arg = gunResPath;
         string arg2;
         if (this.isSelf)
         {
            arg2 = "_self";
         }
         else
         {
            arg2 = string.Empty;
         }
         result = string.Format(format, arg, arg2);
         return result;
      }
      // A skinned gun uses the skin's Gun_Res with no "_self" suffix.
      result = string.Format("GameScene/Guns/{0}/{0}", base.curUser.gunSKin.curGun.Gun_Res);
      return result;
   }

   protected override void setCurGunConfig(LanvoVex.tDictGun gunConfig)
   {
      this._curGunConfig = gunConfig;
      if (gunConfig != null)
      {
         this.gunRes = gunConfig.Gun_Res;
         // Seats appear to start at 1, so seat 1 gets suffix 0; net and bullet names share
         // Bullet_Res.
         this.bulletRes = string.Format("{0}_{1}", gunConfig.Bullet_Res, (int)base.curUser.seat - 1);
         this.netRes = string.Format("{0}_{1}", gunConfig.Bullet_Res, (int)base.curUser.seat - 1);
      }
   }
}
