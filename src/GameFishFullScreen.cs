/*
 * When caught, plays a screen-centred bomb burst only for the local user, shakes the camera on
 * every catch, then runs the base catch logic.
 */
using UnityEngine;
using ThinksquirrelSoftware.Utilities;
using QWData;

public class GameFishFullScreen : GameFish
{
	public override void onCatch(uint uin, uint score, int gunLevel)
	{
		showBombBurstEffect(uin, (int)score);
		CameraShake.Shake();
		base.onCatch(uin, score, gunLevel);
	}


	protected void showBombBurstEffect(uint uin, int score)
	{
		if (uin != DataModule<DataUser>.instance.uin)
		{
			return;
		}

		((IBaseEffectMgr)GameController.getSceneMgr().BombBurstMgr).playEffect(Vector3.zero, uin, score, "BombBurst");
	}
}
