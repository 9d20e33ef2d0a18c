/*
 * Help window whose three chest entries in the scroll content are shown or hidden together,
 * depending on the TORPEDO switch flag.
 */
using HideModule.codegen;
using QWData;
using ValbeRo;
using UnityEngine;

public class HelpWindow : WindowBase
{
    GameObject _chest1;
    GameObject _chest2;
    GameObject _chest3;
    [Codegen]
    public HelpWindow()
    {}
    
    [Codegen]
    protected override void onAwake()
    {
        // Found once in onAwake so onStart can toggle them; if a path does not match the window
        // layout, reading gameObject from the missing child throws here.
        _chest1 = _window.FindChild("Scroll View/Viewport/Content/chest1").gameObject;
        _chest2 = _window.FindChild("Scroll View/Viewport/Content/chest2").gameObject;
        _chest3 = _window.FindChild("Scroll View/Viewport/Content/chest3").gameObject;  
    }
    
    [Codegen]
    protected override void onStart()
    {
	    ShowChests(DataSwitch.instance.SwitchFlag(SwitchDefine.TORPEDO));

    }
    

    [Codegen]
    void ShowChests(bool isShow)
    {
        _chest1.SetActive(isShow);
        _chest2.SetActive(isShow);
        _chest3.SetActive(isShow);
    }
}
