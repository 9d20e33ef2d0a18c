/*
 * A Unity panel that binds its buttons to handlers in Awake. The show button and its arrow both
 * toggle a container, reading the current state from whether the container is active in the
 * hierarchy. Settings, recharge and help each open a window through WindowManager, and exit asks
 * the running GameController, if there is one, to leave the game scene.
 */
using UnityEngine;

public class BtnListPanel_Yuenan : MonoBehaviour{

	private QWButton _btnShow ;
	private GameObject _container;	
	private QWButton _btnSettings;
	private QWButton _btnRecharge;
	private QWButton _btnHelp;
	private QWButton _btnExit;

	private QWButton _btnArrow;

	void Awake()
	{
		_btnShow = UITools.findChild<QWButton> (transform, "Button");
		_btnShow.onClickFunc = onBtnShowClick;

		_btnArrow = UITools.findChild<QWButton>(_btnShow.transform,"Arrow");
		_btnArrow.onClickFunc = onBtnShowClick;

		_btnSettings = UITools.findChild<QWButton> (transform, "Container/Settings");
		_btnSettings.onClickFunc = onBtnSettingsClick;

		_btnRecharge = UITools.findChild<QWButton> (transform, "Container/Recharge");
		_btnRecharge.onClickFunc = onBtnRechargeClick;

		_btnHelp = UITools.findChild<QWButton> (transform, "Container/Help");
		_btnHelp.onClickFunc = onBtnHelpClick;


		_btnExit = UITools.findChild<QWButton>(transform,"BtnExit");
		_btnExit.onClickFunc = onExit;


		_container = transform.FindChild("Container").gameObject;
        // The container starts inactive, so the first toggle click shows it.
        _container.SetActive(false);
    }

	public void onBtnShowClick()
	{		
		bool shown = isShow ();
		show (!shown);
	}

	public void onExit()
	{
		if(ValbeRo.ControllerBase<GameController>.instance != null)
		{
			ValbeRo.ControllerBase<GameController>.instance.exitGameScene(true);
		}
	}

	public void onBtnSettingsClick()
	{
		WindowManager.CreateWindow<SettingWindow> (false, true, true, null);
	}

	public void onBtnRechargeClick()
	{
		WindowManager.CreateWindow<MallWindow> (false, true, true, null);
	}

	public void onBtnHelpClick()
	{
		WindowManager.CreateWindow<HelpWindow> (false, true, true, null);
	}

	private bool isShow()
	{
		return _container.activeInHierarchy;
	}

	private void show(bool isShow)
	{
		_container.SetActive(true);
        // Each toggle turns the arrow half a turn, so its direction alternates with the
        // container's state.
        _btnArrow.transform.Rotate(0, 0, 180);
		moveTo (isShow);
    }

	private void moveTo (bool isShow)
	{
		Animator anim = UITools.findChild<Animator> (transform, "Container");
		// Hide is set to the opposite of the requested state, then the container is set active or
		// inactive to match the request.
		anim.SetBool ("Hide",!isShow);
		_container.SetActive (isShow);
	}
}
