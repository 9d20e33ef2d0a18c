/*
 * A uGUI Text that can take its string from a language key and resize itself and an optional
 * companion rect to fit. Start assigns the localized string through the overridden text setter, so
 * an auto-layout label is sized by the same path as any later assignment. autoLayout reads
 * preferredWidth and preferredHeight, so it must run after the string is set.
 */
using UnityEngine;
using UnityEngine.UI;
using QWData;
using ValbeRo;

public class QWText: Text
{
    [SerializeField]
    public bool isMultiLanguage = false;
    [SerializeField]
    public int langKey = 0;
    [SerializeField]
    public bool isAutoLayout = false;
    [SerializeField]
    public bool isWidthVariable = false;
    [SerializeField]
    public float maxWidth = 0;
    [SerializeField]
    public float widthSpace = 0;
    [SerializeField]
    public float heightSpace = 0;
    [SerializeField]
    public RectTransform obj;

    protected override void Awake()
    {
        base.Awake();
    }

    protected override void Start()
    {
        base.Start();

        if (Application.isPlaying == true)
        {
            // Only runs in play mode with a positive key; a key of zero or less leaves the
            // serialized text untouched.
            if (isMultiLanguage == true)
            {
                if (langKey > 0)
                {
                    text = ValbeRo.LanguageManager.instance.getString(langKey);
                }
            }
        }
    }
    public int id
    {
        get {
            return this.transform.GetInstanceID();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// Every assignment re-runs autoLayout when isAutoLayout is on, including the one from Start.
    /// </summary>
    public override string text
    {
        get
        {
            return base.text;
        }
        set
        {
            base.text = value;
            if (isAutoLayout == true)
            {
                autoLayout();
            }
        }
    }

    public void autoLayout()
    {        
        float width;
        // In fixed-width mode this text's own rect is not resized; its current width plus
        // widthSpace is used only for obj.
        if (isWidthVariable == false)
        {
            Vector2 size = this.rectTransform.sizeDelta;            
            width = size.x + widthSpace;
        }
        else
        {
            if (maxWidth > 0)
            {
                // A positive maxWidth caps the width, e.g. preferredWidth 250, maxWidth 200,
                // widthSpace 10 gives 210.
                width = Mathf.Min(preferredWidth, maxWidth) + widthSpace;
            }
            else
            {
                width = preferredWidth + widthSpace;
            }

            this.rectTransform.sizeDelta = new Vector2(width, preferredHeight + heightSpace);
        }


        // obj always gets the same width as the computed one and a height of preferredHeight plus
        // heightSpace.
        if(this.obj != null)
            this.obj.sizeDelta = new Vector2(width, preferredHeight + heightSpace);
    }
}
