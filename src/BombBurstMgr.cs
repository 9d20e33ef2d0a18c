/*
 * Bomb burst manager that loads its effect prefabs from the GameScene/BombBurst/ folder.
 */
using ValbeRo;

public class BombBurstMgr : BaseEffectMgr, IBombBurstMgr
{
    protected override void onAwake()
    {
        base.onAwake();
        _resPath = "GameScene/BombBurst/";
    }

}
