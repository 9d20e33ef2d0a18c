/*
 * Creates a Net from a resource name.
 */
using UnityEngine;

public interface IGameNetMgr
{
    Net createNet(string resName);
}
