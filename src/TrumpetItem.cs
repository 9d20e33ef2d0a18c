/*
 * Displays one broadcast line. Init sets the position and shows the message coloured by setRGB,
 * while LengthOfText measures the raw message rather than the colour-tagged text for the
 * controller's scroll distance.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class TrumpetItem : QWMonoBehaviour
{
    Text _text = null;
    string _msg;

    void Awake()
    {
        _text = UITools.findChild<Text>(_transform, "Text");
    }

    public bool Init(Vector3 pos, string str)
    {
        _transform.localPosition = pos;
        _msg = str;

        _text.text = MsgFormat(str);

        return true;
    }

    string MsgFormat(string str)
    {
        string strResult = string.Format("{0}", StringTools.setRGB(str, "E6FF00"));
        return strResult;
    }

    public float LengthOfText()
    {
        return GlobalTool.lengthOfText(_text, _msg);
    }
}
