/*
 * Empty WindowBase subclass that the joystick setting panel looks up and releases.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingWindow : WindowBase 
{
}
