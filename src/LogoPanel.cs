using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Text.RegularExpressions;

public class LogoPanel : QWMonoBehaviour
{
    private GameObject _warning;
    private Text _version;

    void Awake()
    {
        _warning = _transform.FindChild("Warnning").gameObject;
        _warning.SetActive(false);
        _version = _warning.transform.FindChild<Text>("Version");
    }

    public void showWarning()
    {
        _warning.SetActive(true);
        string msg = (ValbeRo.ConfigManager.instance.getString("CopyRight", string.Empty) + string.Empty);
        // Turns literal backslash-r-backslash-n text from the config into real line breaks.
        string str2 = Regex.Replace(msg, @"\\r\\n", m => "\r\n");
        _version.text = str2;
    }
}
