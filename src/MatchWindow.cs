/*
 * Match format window; its awake and start hooks are left empty.
 */
using UnityEngine;
using FishStructs;
using DaldaDor;
using ValbeRo;

//赛制界面
public class MatchWindow : WindowBase
{
    protected override void onAwake()
    {
    }

    protected override void onStart()
    {
    }

}
