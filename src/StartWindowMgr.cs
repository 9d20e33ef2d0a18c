/*
 * Runs a queue of start-up windows when the player enters the hall. Windows are registered by type
 * name or key, optionally gated by a switch flag. Each login copies the registrations into a
 * working queue, dropping the ad panel when no ad url exists. Entering the hall subscribes to the
 * window manager's close event and shows the first entry. Each close removes that window and shows
 * the next, unless another window is being opened. An empty queue or leaving the game unsubscribes
 * and discards the queue.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using QWData;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.CompilerServices;

public class StartWindowMgr : ManagerBase<StartWindowMgr, IStartWindowMgr>, IStartWindowMgr
{
	/// <summary>
	/// Queue key that opens the payment charge guide instead of a window.
	/// </summary>
	public static readonly string FISHSCROE;
	/// <summary>
	/// Master registration list, kept across logins.
	/// </summary>
	private List<string> _hallStartList = new List<string>();
	/// <summary>
	/// Per-session queue; null before the first login and after releaseHall.
	/// </summary>
	private List<string> _hallStartListCopy;

	/// <summary>
	/// Keys with no entry here are always shown.
	/// </summary>
	private Dictionary<string, SwitchDefine> _dictSwitch = new Dictionary<string, SwitchDefine>();


	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddStartWindow<T>(SwitchDefine flag = SwitchDefine.None) where T : WindowBase
	{
		// The type's full name is the key, the same form onLogin uses for AdNotifyPanel.
		var key = typeof(T).ToString();
		_hallStartList.Add(key);
		if (flag != SwitchDefine.None)
		{
			_dictSwitch[key] = flag;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void AddStartWindow(string key, SwitchDefine flag = SwitchDefine.None)
	{
		_hallStartList.Add(key);
		if (flag != SwitchDefine.None)
		{
			_dictSwitch[key] = flag;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void RemoveStartWindow(string key)
	{
		// Needs onLogin to have run first, since the queue is null before then.
		_hallStartListCopy.Remove(key);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void onLogin()
	{
		base.onLogin();
		// Works on a copy so removals during a session leave the registrations intact for the next
		// login.
		_hallStartListCopy = new List<string>(_hallStartList);
		if (string.IsNullOrEmpty(DataModule<DataAdNotify>.instance.url))
		{
			_hallStartListCopy.Remove(typeof(AdNotifyPanel).ToString());
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void enterHall()
	{
		base.enterHall();
		initHall();
		if (_hallStartListCopy != null)
		{
			ShowNextWindow();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void initHall()
	{
		try
		{
			if (_hallStartListCopy != null)
			{
				if (_hallStartListCopy.Count >= 0)
				{
					IWindowManager windMgrHall = MainController.instance.curController.windowMgr;
					// Close events drive the rest of the sequence; releaseHall removes this
					// handler.
					windMgrHall.onCloseFunc += onCloseWindow;
				}
			}
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void releaseHall()
	{
		try
		{
			if (_hallStartListCopy != null)
			{
				_hallStartListCopy.Clear();
			}
			// Null marks the sequence as finished, so a later enterHall shows nothing until the
			// next onLogin.
			_hallStartListCopy = null;
			IWindowManager windMgrHall = MainController.instance.curController.windowMgr;
			windMgrHall.onCloseFunc -= onCloseWindow;
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public override void leaveGame()
	{
		releaseHall();
		base.leaveGame();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void ShowNextWindow()
	{
		if (_hallStartListCopy == null)
		{
			releaseHall();
			return;
		}

		if (_hallStartListCopy.Count > 0)
		{
			var window = _hallStartListCopy[0];
			// onShowWindow removes the head first, so recursion always moves forward. For example,
			// with [A, B] and A switched off, A is dropped and B is tried.
			if (!onShowWindow(window))
			{
				ShowNextWindow();
			}
		}
		else
		{
			releaseHall();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	bool SwitchShow(string name)
	{
		if (!_dictSwitch.ContainsKey(name))
			return true;

		return DataModule<DataSwitch>.instance.SwitchFlag(_dictSwitch[name]);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void ClearList()
	{
		if (_hallStartListCopy != null)
		{
			_hallStartListCopy.Clear();
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	bool onShowWindow(string window)
	{
		// The entry is removed whether or not it shows, so each entry is tried at most once.
		_hallStartListCopy.Remove(window);
		if (string.IsNullOrEmpty(window))
			return false;		//跳过后面操作

		if (!SwitchShow(window))
			return false;

		if (window == FISHSCROE)
			return FishScore();
		else
			return CreateWindow(window);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	bool CreateWindow(string window)
	{
		try
		{
			var windowObj = MainController.instance.curController.windowMgr.createWindow<WindowBase>(window);
			// A missing or destroyed window counts as not shown, and the queue moves on.
			if (windowObj.IsNullOrDestroyed())
			{
				return false;
			}
			windowObj.show(true);
		}
		catch (Exception ex)
		{
			Debug.LogException(ex);
			return false;
		}

		return true;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	void onCloseWindow(string curwind, string nextWindow)
	{
		Debug.Log("onCloseWIndow:" + curwind + ":" + nextWindow);
		if (_hallStartListCopy.IsNullOrDestroyed())
		{
			releaseHall();
			return;
		}

		if (!string.IsNullOrEmpty(curwind))
		{
			// The closed window may still be queued if it was opened some other way.
			_hallStartListCopy.Remove(curwind);
		}

		// When the closing window hands off to another, the queue waits for that window's close.
		if (!string.IsNullOrEmpty(nextWindow))
			return;

		ShowNextWindow();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	bool FishScore()
	{
		// The result decides whether to wait for a close event or skip to the next entry.
		return MonoManagerBase<PaymentManger, IPaymentManger>.instance.GoChargeGuide();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static StartWindowMgr()
	{
		FISHSCROE = "fishscore";
	}
}
