/*
 * Finds its own panel and sets the hall as the next scene. It then registers four login event
 * handlers: three write a localized status string into the panel, and the fourth hands control to
 * the main controller to change scene.
 */
using UnityEngine;
using ValbeRo;
/// <summary>
/// Same status messages as the SDK-and-guest controller, and leaves for the hall when login
/// finishes.
/// </summary>
public class LoginController_Yuenan : ControllerBase<LoginController_Yuenan>
{
    LoginPanel_Yuenan _mainPanel = null;
    protected override void onAwake()
    {
        // Looked up before any handler is registered, so a connect, success or failure event never
        // meets a null panel field.
        _mainPanel = UITools.findChild<LoginPanel_Yuenan>(transform, "MainPanel");
        _nextScene = SCENE.HALL;

        register(Event_Login.connectSucc, onConneSucc);
        register(Event_Login.LoginSucc, onLoginSucc);
        register(Event_Login.LoginFailed, onLoginFailed);
        register(Event_Login.LoginFinshed, onLoginFinshed);
    }

    void onLoginFinshed(int id, object param)
    {
        MainController.instance.goNextScene();
    }

    protected override void onStart()
    {
        base.onStart();
    }

    private void onConneSucc(int id, object param)
    {
        _mainPanel.setText(LanguageManager.getValue(171025001));
    }

    private void onLoginSucc(int id, object param)
    {
        _mainPanel.setText(LanguageManager.getValue(171025002));
    }

    private void onLoginFailed(int id, object param)
    {
        _mainPanel.setText(LanguageManager.getValue(171025003));
    }
}
