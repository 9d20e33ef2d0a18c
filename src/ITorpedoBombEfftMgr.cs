/*
 * Adds a torpedo effect overload taking an icon name, uin, price and an Action.
 */
using System;
using UnityEngine;

public interface ITorpedoBombEfftMgr : IBaseEffectMgr
{
    void playEffect(string iconSpriteName, uint uin, uint price, Action action);
}
