/*
 * Sets the background picture by name, with a flag for whether a wave plays too.
 */
using UnityEngine;

public interface IGameBackMgr
{
    void setBackPic(string strPic,bool playWave);
}
