/*
 * A ScrollRect whose text setter writes into the first Text under its content, fits the content
 * height to that text, and turns on vertical scrolling only when the content outgrows the
 * viewport.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using QWData;
using ValbeRo;

public class QWTextView : ScrollRect
{
    private string _text;
    private Text _contentText;

    private RectTransform _rectTransform;

    public string text
    {
        get { return _text; }
        set
        {
            _text = value;

            // If either lookup fails, the value is still kept in _text but nothing is displayed or
            // resized.
            if (contentText.IsNullOrDestroyed() || rectTransform.IsNullOrDestroyed()) return;

            contentText.text = value;

            var con = content.sizeDelta;
            content.sizeDelta = new Vector2(con.x, contentText.preferredHeight);

            // e.g. content height 300 against a viewport of 200 enables vertical scrolling; 150
            // disables it.
            vertical = content.sizeDelta.y > viewport.sizeDelta.y;
        }
    }

    private Text contentText
    {
        get
        {
            if (content.IsNullOrDestroyed()) return null;
            // The child Text is cached and looked up again whenever the cached one is reported
            // missing.
            if (_contentText.IsNullOrDestroyed())
            {
                _contentText = content.transform.GetComponentInChildren<Text>();
            }
            return _contentText;
        }
    }

    private RectTransform rectTransform
    {
        get
        {
            if (_rectTransform.IsNullOrDestroyed())
                _rectTransform = GetComponent<RectTransform>();
            return _rectTransform;
        }
    }
}
