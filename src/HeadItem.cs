/*
 * Head-picture toggle: when its Toggle turns on, it stores its Image's sprite name, minus any
 * ".png", as AccountManger's temporary head name; turning off changes nothing, and a missing
 * Toggle only logs an error.
 */
using ValbeRo;
using UnityEngine;
using UnityEngine.UI;

public class HeadItem : MonoBehaviour
{
    #region 生命周期

    private void Awake()
    {
        Toggle toggle = gameObject.GetComponent<Toggle>();
        if (toggle == null)
        {
            Debug.LogError("Toggle is not exist!");
            return;
        }
        toggle.onValueChanged.AddListener((value) => { sendMsg(value); });
    }

    #endregion 生命周期

    private void sendMsg(bool value)
    {
        if (value)
        {
            AccountManger.instance.TempHeadName = transform.GetComponent<Image>().sprite.name.Replace(".png", "");
        }
    }
}
