/*
 * Base gun component holding its UserSeat reference and a runtime-only uin.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using ValbeRo;

using QWData;

public class UserGunBase : QWMonoBehaviour
{
    [SerializeField]
    public UserSeat seat;

    [NonSerialized]
    public uint      uin;
}
