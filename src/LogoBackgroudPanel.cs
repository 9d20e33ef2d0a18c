/*
 * On Start, passes the Logo/Logo and backgroud child Images to LogoManager for logo and
 * background.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class LogoBackgroudPanel : QWMonoBehaviour
{
    void Start()
    {
        ValbeRo.LogoManager.instance.SetLogoImage(_transform.FindChild<Image>("Logo/Logo"));
        ValbeRo.LogoManager.instance.SetBackImage(_transform.FindChild<Image>("backgroud"));
    }
}
