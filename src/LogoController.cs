/*
 * Times the splash sequence. onAwake records the start time and sets the next scene to UPDATE, and
 * onStart starts music and connections before init runs. The warning shows once _showLogoTime has
 * passed, then goNext hands control to MainController after _showWarnTime.
 */
using UnityEngine;
using ValbeRo;
using DG.Tweening;

public class LogoController : ControllerBase<LogoController>
{
	LogoPanel _logoPanel;
	long _startTime;
    float _showLogoTime;
    protected float _showWarnTime;
	
	protected override void onAwake ()
	{
		_startTime = System.DateTime.Now.Ticks;
		_nextScene = SCENE.UPDATE;
        _logoPanel = UITools.findChild<LogoPanel>(transform, "LogoPanel");
	}
	
	protected override void onStart ()
	{
        init();
		SoundManager.instance.playBg("bgm/BGM1");
		UpdateManager.instance.connect();
		ConnectManager.instance.Connect(SEVER_TYPE.IP_SERVER, false);
	}

    void init()
    {
        float seconds = GlobalTool.timeOut(_startTime);
        if (seconds >= _showLogoTime)
            showWarn();
        else {
            // Waits only for the time still left; for example, a logo time of 3 s with 1.2 s
            // already elapsed waits 1.8 s.
            Invoke("showWarn", _showLogoTime - seconds);
        }
    }

    [Beebyte.Obfuscator.SkipRename]
    protected virtual void showWarn()
    {
        Invoke("goNext", _showWarnTime);
        _logoPanel.showWarning();
    }

    [Beebyte.Obfuscator.SkipRename]
    protected void goNext()
    {
        MainController.instance.goNextScene();
    }
}
