/*
 * Shows a countdown label that starts at 120 seconds after the shoot manager's last shot time and
 * refreshes every half second. Once the time runs out it stops refreshing, leaving the last text
 * on screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownItem : MonoBehaviour
{
	private Text label;
	
	void Awake()
	{
		label = transform.GetComponentInChildren<Text>();
	}
	
	// Runs on the first enable and on each reuse from the pool, so a reused item refreshes again.
	void OnEnable()
	{
		if( !IsInvoking("updateText") )
			InvokeRepeating("updateText", 0.0f, 0.5f);
	}
	
	[Beebyte.Obfuscator.SkipRename]
	void updateText()
	{
		// Remaining time is 120 minus the seconds elapsed since the last shot. For example, 30.4 s
		// elapsed gives 89.6.
		var time = 120.0f - GlobalTool.timeOut(ValbeRo.Singleton<GameShootManager, IGameShootManager>.instance.lastShootTime);
		if( time < 0.0 )
		{
			CancelInvoke("updateText");
		}
		else
		{
			label.text = getStr(time);
		}
	}
	
	string getStr(float time)
	{
		// Floors to whole seconds and clamps to zero, so 89.6 shows as 89.
		int sec = Mathf.Max(Mathf.FloorToInt(time), 0);
		
		// Both values are colored the same and use the same localized suffix: the configured
		// timeout from CountDownMgr, and the live seconds.
		string writeStr = StringTools.setRGB(string.Format("{0}{1}", CountDownMgr.s_timeout, ValbeRo.LanguageManager.getValue(130023)), "ff6f6f");
		string preStr = StringTools.setRGB(string.Format("{0}{1}", sec, ValbeRo.LanguageManager.getValue(130023)), "ff6f6f");
		
		return string.Format(ValbeRo.LanguageManager.getValue(130392), writeStr, preStr);
	}
}
