/*
 * Hall scene controller: awake registers the hall data module, sets the game scene as next and
 * finds the coin icon; start hides the wait and notice windows and reports hall entry to the main
 * controller; release reports leaving.
 */
using ValbeRo;
using UnityEngine;

public class HallController : ControllerBase<HallController>
{
	protected override void onAwake()
	{
		_nextScene = SCENE.GAME;
		ManagerBase<QWData.DataCenter, QWData.IDataCenter>.instance.addModule<QWData.DataHall>();
		_CoinTrans = _transform.FindChild("MainPanel/TopPanel/TopList/GoldCoin/icon");
	}

	protected override void onRelease()
	{
		base.onRelease();
		if (SingletonMonoBehaviorNoDestroy<MainController, IMainController>.isCreatedInstance())
		{
			SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.leaveHall();
		}
	}

	protected override void onStart()
	{
		WaitWindow.instance.hide();
		MessageNotify.instance.hide();
		SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.enterHall();
	}
}
