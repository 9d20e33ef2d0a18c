/*
 * Code exchange contract: ReqExchanege takes the entered string, and RecvExchange takes the
 * returned reward info.
 */
using UnityEngine;
using ValbeRo;
using FishStructs;

public interface IGiftKeyManager
{
    void ReqExchanege(string value);
    void RecvExchange(CdKeyRewardInfo info);
}
