/*
 * An energy seat gun that always loads the Gun_6 prefab with gun config ID 69, whatever path or
 * config is passed in. It counts its remaining duration down on a Text child: onInit records the
 * start time and refreshes the number every 0.4 seconds until clear cancels the repeating call.
 */
using LanvoVex;
using QWData;
using ValbeRo;
using System;
using UnityEngine;
using UnityEngine.UI;

public class SeatGunEnergy : SeatGunBase
{
   private Text timeText;
   private DateTime startTime;

   protected override void onAwake()
   {
      base.isNormalGun = false;
      base.onAwake();
   }

   protected override void onInit()
   {
      this.timeText = UITools.findChild<Text>(this._curGun.transform, "gun/Number", false);
      this.startTime = DateTime.Now;
      base.InvokeRepeating("freshText", 0f, 0.4f);
   }

   protected override string loadGunResPath(string gunResPath)
   {
      return string.Format("GameScene/Guns/{0}/{0}", "Gun_6");
   }

   protected override string loadGunResName(string gunResPath)
   {
      return "Gun_6";
   }

   protected override void setCurGunConfig(tDictGun gunConfig)
   {
      gunConfig = DictManager.instance.getConfigById<tDictGun>(tDictGun.ItemDefine.Gun_ID, 69u);
      base.setCurGunConfig(gunConfig);
   }

   [Beebyte.Obfuscator.SkipRename]
   private void freshText()
   {
      TimeSpan timeSpan = DateTime.Now - this.startTime;
      // Remaining whole seconds, truncated toward zero: a duration of 10 with 3.7 s elapsed gives
      // 6. Once the value goes negative, the last number stays on screen.
      int num = (int)(this.duration - timeSpan.TotalSeconds);
      if (num >= 0)
      {
         this.timeText.text = string.Format("{0}", num);
      }
   }

   public override void clear()
   {
      base.clear();
      if (base.IsInvoking())
      {
         base.CancelInvoke();
      }
   }
}
