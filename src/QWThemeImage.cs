/*
 * An Image that, once started in play mode with theming on, loads a remote sprite from a
 * theme-specific base URL plus themeName. SetThemeName swaps the name and reloads through the same
 * path.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;

public class QWThemeImage: Image
{
    [SerializeField]
    public bool enableTheme = false;
    [SerializeField]
    public ThemeType themeType;
    [SerializeField]
    public string themeName;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        if(Application.isPlaying == true)
        {
            if(enableTheme == true)
            {
                SetThemeImage();
            }
        }
    }

    /// <summary>
    /// Returns without loading when theming is off, the base URL for themeType is empty, or
    /// themeName is empty.
    /// </summary>
    private void SetThemeImage()
    {
        if (enableTheme == false)
            return;

        var strUrl = DataModule<DataRule>.instance.GetUrlByThemeBase(themeType);

        if(StringTools.IsNullOrEmpty(strUrl))
            return;

        if (StringTools.IsNullOrEmpty(themeName))
            return;

        strUrl += themeName;

        // STORE themes pass false as the last SetCdnImage argument; all other themes pass true.
        if (themeType == ThemeType.STORE)
        {
            ImageEx.SetCdnImage(this, strUrl, true, false);
        }
        else
        {
            ImageEx.SetCdnImage(this, strUrl, true, true);
        }
    }

    public void SetThemeName(string themeName)
    {
        this.themeName = themeName;
        SetThemeImage();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
