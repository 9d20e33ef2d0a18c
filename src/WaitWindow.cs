/*
 * Singleton modal wait window that blocks cancel input while it is shown. The instance property
 * clones it from a resource on first use and places it last under the global UI root, so it draws
 * above its siblings. show records a start time when a positive wait is given. Update then shows a
 * countdown if requested, and when the time runs out it hides the window and runs the stored
 * callback. hide and clear restore the idle, inactive state.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

public class WaitWindow:QWMonoBehaviour,IWaitWindow
{
	// 窗体
	private Transform _window = null;

	private float _waitTIme = 0;
	private long _showStartTime = 0;
	private Text _showTime = null;
	private bool _showTimeFlag = false;

	private GameObject _waitObj = null;

	// Prefab预制件
	private GameObject _prefab = null;
	// 单一实例
	static WaitWindow s_instance = null;

	public static IWaitWindow instance {
		get {
			if(s_instance==null || s_instance.IsNullOrDestroyed())
			{
				GameObject go = ManagerBase<ResourceManager,IResourceManager>.instance.getResourceClone("UIPanel/WaitWindow");
				if(!go.IsNullOrDestroyed()){
					UITools.addChild(MainController.instance.GlobalUITrans, go, true);
					go.transform.SetAsLastSibling();
					s_instance = go.GetComponent<WaitWindow>();
				}
			}
			return s_instance;
		}
	}

	public static bool isCreatedInstance()
	{
		// Unlike the instance property, this check never creates the window.
		return s_instance!=null && !s_instance.IsNullOrDestroyed();
	}

	void Awake ()
	{
		_window = _transform.FindChild ("window");
		_showTime = UITools.findChild<Text> (_window, "Time", false);
		clear ();
	}


	public void show (float waitTime = 0,bool showTime = false,System.Action timefunc=null)
	{
		MonoManagerBase<CancelManager, ICancelManager>.instance.CanCancel = false;
		// clear runs before _callBack is stored because clear nulls the callback.
		clear ();
		_callBack = timefunc;

		// A zero or negative wait leaves _showStartTime at 0, so Update returns early and the
		// window stays until hide is called.
		if (waitTime <= 0) {
			_showTimeFlag = false;
			_showStartTime = 0;
			_waitTIme = 0;
		} else {
			_waitTIme = waitTime;
			_showTimeFlag = showTime;
			_showStartTime = System.DateTime.Now.Ticks;
		}
		_window.gameObject.SetActive (true);
		this.gameObject.SetActive (true);
	}

	/// <summary>
	/// 关闭
	/// </summary>
	public void hide ()
	{
		MonoManagerBase<CancelManager, ICancelManager>.instance.CanCancel = true;
		clear ();
	}

	private void clear()
	{
		_showStartTime = 0;
		_showTime.text = string.Empty;
		this.gameObject.SetActive (false);
		_window.gameObject.SetActive (false);
		_waitTIme = 0;
		_callBack = null;
	}

	private System.Action _callBack;
	// 每帧调用
	void Update ()
	{
		float timeDis;
		if (_showStartTime > 0) {
			timeDis = GlobalTool.timeOut (_showStartTime);
		} else {
			return;
		}
		if (timeDis > _waitTIme) {
			// The callback is copied first because hide, through clear, sets _callBack to null.
			System.Action callBack = _callBack;
			hide ();
			if (!callBack.IsNullOrDestroyed()) {
				callBack();
			}
			return;
		}
		if (_showTimeFlag) {
			// The cast truncates: with a wait of 10 and 3.4 elapsed, 6.6 is shown as "6".
			uint second = (uint)(_waitTIme - timeDis);
			_showTime.text = second.ToString ();
		}
	}
}
