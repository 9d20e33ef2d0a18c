/*
 * Shows a single scrolling line. Awake caches the "Text" child, init places the item and shows a
 * colored form of the message, and lengthOfText measures the raw, uncolored message for the scroll
 * distance.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class BroadcastItem : MonoBehaviour
{
    private Text text;
    private string msg;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void Awake()
    {
        this.text = base.transform.Find("Text").GetComponent<Text>();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool init(Vector3 pos, string str)
    {
        this.msg = str;
        base.transform.localPosition = pos;
        this.text.text = this.msgFormat(str);
        // Always returns true, so the caller always starts the tween.
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public float lengthOfText() {
        return GlobalTool.lengthOfText(text, msg);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected virtual string msgFormat(string str) {
        // Splits the message on '|' and colors each part, with the middle of three parts colored
        // differently; "A|B" gives two colored parts, and four or more parts give an empty string.
        string[] strArray = str.Split(new char[] { '|' });
        switch (strArray.Length)
        {
            case 0:
                return string.Empty;

            case 1:
                return string.Format("{0}", StringTools.setRGB(strArray[0], "E6FF00"));

            case 2:
                return string.Format("{0}{1}", StringTools.setRGB(strArray[0], "E6FF00"), StringTools.setRGB(strArray[1], "FF0000"));

            case 3:
                return string.Format("{0}{1}{2}", StringTools.setRGB(strArray[0], "E6FF00"), StringTools.setRGB(strArray[1], "FF0000"), StringTools.setRGB(strArray[2], "E6FF00"));
        }
        return string.Empty;
    }
}
