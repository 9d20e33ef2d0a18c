/*
 * Shows a login status line and a login button that asks the SDK manager to log in. The button
 * starts hidden and is hidden again whenever an SDK login success event arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;
using DG.Tweening;

public class AutoLoginPanel : QWMonoBehaviour
{
    Text _textInfo;

    QWButton _btnLogin;

    void Awake()
    {
        _textInfo = UITools.findChild<Text>(transform, "LoginInfo/LoginText");
        _textInfo.text = string.Empty;
        _btnLogin = UITools.findChild<QWButton>(_transform, "LoginInfo/btnLogin");
		_btnLogin.onClickFunc = onBtnLoginClick;
		
		// Stays hidden until outside code calls setBtnLoginActive(true).
		setBtnLoginActive( false);
		
		register(Event_Update.recvSDKLoginSucc, onRecvSDKLoginSucc);
    }

    public void setText(string msg)
    {
        _textInfo.text = msg;
    }

    public void setBtnLoginActive(bool isActvie)
    {
        _btnLogin.gameObject.SetActive( isActvie);
    }

    void onBtnLoginClick()
    {
        SdkManager.instance.Login(string.Empty);
    }
    
	void onRecvSDKLoginSucc( int id, object param)
	{
		setBtnLoginActive( false);
	}
}
