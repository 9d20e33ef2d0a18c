/*
 * Listens for login events and writes a localized status message into the main panel on connect,
 * success and failure. When login finishes, it asks the main controller to move on to the hall
 * scene that onAwake sets as the next scene.
 */
using UnityEngine;
using ValbeRo;
public class LoginController_SdkAndGuest : ControllerBase<LoginController_SdkAndGuest>
{
    LoginPanel_SdkAndGuest _mainPanel = null;
    protected override void onAwake()
    {
        // Without the LoginFinshed handler the screen would stay after a successful login.
        register(Event_Login.LoginFinshed, onLoginFinshed);
        _nextScene = SCENE.HALL;

        // Found before the status handlers are registered, because each of those handlers writes
        // through this panel.
        _mainPanel = UITools.findChild<LoginPanel_SdkAndGuest>(transform, "MainPanel");
        register(Event_Login.LoginSucc, onLoginSucc);
        register(Event_Login.connectSucc, onConneSucc);
		register(Event_Login.LoginFailed, onLoginFailed);
    }

    void onLoginFinshed(int id, object param)
    {
        MainController.instance.goNextScene();
    }

    protected override void onStart()
    {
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
