/*
 * The standard seat gun, which takes its prefab from the user's gun skin when one is set.
 * Otherwise it uses the passed path, with a _self suffix for the local player. Bullet and net
 * resource names carry the seat number.
 */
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
      // Without a skin type, a skin object or a skin gun, the resource name is just the suffix:
      // _self for the local player, empty otherwise.
      if (base.curUser.gunSkinType == SeatGunSkinType.None || SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin))
      {
         string suffix;
         if (this.isSelf)
         {
            suffix = "_self";
         }
         else
         {
            suffix = string.Empty;
         }
         return suffix;
      }
      if (SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin.curGun))
      {
         string suffix;
         if (this.isSelf)
         {
            suffix = "_self";
         }
         else
         {
            suffix = string.Empty;
         }
         return suffix;
      }
      return base.curUser.gunSKin.curGun.Gun_Res;
   }

   protected override string loadGunResPath(string gunResPath)
   {
      if (base.curUser.gunSkinType == SeatGunSkinType.None || SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin))
      {
         string suffix;
         if (this.isSelf)
         {
            suffix = "_self";
         }
         else
         {
            suffix = string.Empty;
         }
         // For an unskinned gun, a gunResPath of G for the local player gives
         // GameScene/Guns/G/G_self.
         return string.Format("GameScene/Guns/{0}/{0}{1}", gunResPath, suffix);
      }
      if (SystemObjectEx.IsNullOrDestroyed(base.curUser.gunSKin.curGun))
      {
         string suffix;
         if (this.isSelf)
         {
            suffix = "_self";
         }
         else
         {
            suffix = string.Empty;
         }
         return string.Format("GameScene/Guns/{0}/{0}{1}", gunResPath, suffix);
      }
      // A skinned gun uses its Gun_Res for both folder and file, with no self suffix: a Gun_Res of
      // X gives GameScene/Guns/X/X.
      return string.Format("GameScene/Guns/{0}/{0}", base.curUser.gunSKin.curGun.Gun_Res);
   }

   protected override void setCurGunConfig(LanvoVex.tDictGun gunConfig)
   {
      this._curGunConfig = gunConfig;
      if (gunConfig != null)
      {
         this.gunRes = gunConfig.Gun_Res;
         // Bullet and net names both append the seat minus one: a Bullet_Res of B at seat 2 gives
         // B_1.
         this.bulletRes = string.Format("{0}_{1}", gunConfig.Bullet_Res, (int)base.curUser.seat - 1);
         this.netRes = string.Format("{0}_{1}", gunConfig.Bullet_Res, (int)base.curUser.seat - 1);
      }
   }
}
