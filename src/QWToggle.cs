/*
 * A tab-style toggle that a QWToggleGroup owns. Awake caches the Image and QWButton on this object
 * and sends button clicks to parentGroup.ClickActive(index). The group sets index, parentGroup and
 * location, and calls CanShow to decide whether the toggle is shown. SetActive, ShowTitle and
 * HideTitle swap the button sprite, chosen by location and on/off state. ShowPage and HidePage
 * turn the linked pageObj on or off.
 */
using UnityEngine;
using QWUI;
using QWData;
using UnityEngine.UI;

public class QWToggle : QWMonoBehaviour
{
    public enum Location
    {
        Unknown = -1,
        Header = 0,
        Middle,
        Tailer
    }

    /// <summary>
    /// The owning group fills in index, parentGroup and location in QWToggleGroup.InitButtons, not
    /// in the Inspector.
    /// </summary>
    [HideInInspector]
    public int index;
    [HideInInspector]
    public IToggleGroup parentGroup;

    [HideInInspector]
    public Location location;

    public GameObject pageObj;

    /// <summary>
    /// Stays false until CanShow runs, and isShow only reports the result of the last CanShow call.
    /// </summary>
    private bool _isShow;
    public bool isShow
    {
        get
        {
            return _isShow;
        }
    }

    public SwitchDefine switchCode;

    private Image _btnImage;
    private QWButton _btn;
    /// <summary>
    /// The click is wired only when a QWButton exists; without one, clicks on the title never reach
    /// the group.
    /// </summary>
    void Awake()
    {
        _btnImage = _gameObject.GetComponent<Image>();
        _btn = _gameObject.GetComponent<QWButton>();
        if(!_btn.IsNullOrDestroyed())
        {
            _btn.onClickFunc = OnClick;
        }
    }

    void OnClick()
    {
        // A click that comes before a group has set parentGroup does nothing.
        if (parentGroup.IsNullOrDestroyed()) return;
        parentGroup.ClickActive(index);
    }

    public bool CanShow()
    {
        // SwitchDefine.None always shows the toggle; any other code asks DataSwitch with
        // switchCode and false, and the answer is cached for isShow.
        if (switchCode == SwitchDefine.None)
        {
            _isShow = true;
        }else
        {
            _isShow = DataSwitch.instance.SwitchFlag(switchCode, false);
        }
        return _isShow;
    }

    public void SetActive(bool isActive)
    {
        setPic(isActive, location);
    }

    public void HideTitle()
    {
        // Showing and hiding both reset the sprite to its inactive form first, so a title that is
        // shown again never appears selected.
        setPic(false, location);
        if (_btn.IsNullOrDestroyed()) return;
        _btn.gameObject.SetActive(false);
    }

    public void ShowTitle()
    {
        setPic(false, location);
        if (_btn.IsNullOrDestroyed()) return;
        _btn.gameObject.SetActive(true);
    }

    public void ShowPage()
    {
        if (pageObj.IsNullOrDestroyed()) return;
        pageObj.SetActive(true);
    }

    public void HidePage()
    {
        if (pageObj.IsNullOrDestroyed()) return;
        pageObj.SetActive(false);
    }

    private void setPic(bool isActive, Location location)
    {
        // The sprite name depends on state and location: active plus Middle gives
        // "Button_Title2_on", inactive plus Header gives "Button_Title".
        if (_btnImage.IsNullOrDestroyed())
        {
            return;
        }
        string pic = string.Empty;
        if (isActive)
        {
            pic = getActivePic(location);
        }
        else
        {
            pic = getInactivePic(location);
        }

        Debug.Log(pic);
        // An Unknown location yields an empty name, and the image keeps its current sprite.
        if (pic.IsNullOrEmpty())
        {
            return;
        }
        _btnImage.setPic("Atlas/Common/Common2", pic);
    }

    private string getActivePic(Location location)
    {
        if(location == Location.Header)
        {
            return "Button_Title_on";
        }else if(location == Location.Middle)
        {
            return "Button_Title2_on";
        }else if(location == Location.Tailer)
        {
            return "Button_Title3_on";
        }
        return string.Empty;
    }

    private string getInactivePic(Location location)
    {
        if (location == Location.Header)
        {
            return "Button_Title";
        }
        else if (location == Location.Middle)
        {
            return "Button_Title2";
        }
        else if (location == Location.Tailer)
        {
            return "Button_Title3";
        }
        return string.Empty;
    }
}
