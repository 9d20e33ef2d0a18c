/*
 * Declares the seat gun values and the scene manager contract. The manager is set up through
 * initScene with a scene id and reports it as curSceneId. It then gives access to the per-scene
 * sub-managers, from bullets, fish and nets to the effect managers and the skill manager.
 */
using System;

/// <summary>
/// Values are explicit, and Unity serializes enums as their integer, so renumbering a member
/// changes the meaning of stored data.
/// </summary>
[Serializable]
[Beebyte.Obfuscator.SkipRename]
public enum SeatGunSkinType
{
    None = 0,
    MetalStormGun = 70,//金属风暴
    FireWhirlsGun = 71,//火焰风暴
    MonthCardGun = 72,
}

/// <summary>
/// Energy at 69 sits just below the skin values 70 to 72 and does not overlap them.
/// </summary>
[Serializable]
[Beebyte.Obfuscator.SkipRename]
public enum SeatGunType
{
    Normal = 0,
    Energy = 69,
}

public interface IGameSceneMgr
{
    uint curSceneId { get; }
    IGameBulletMgr BulletMgr { get; }
    IGameFishMgr FishMgr { get; }
    IGameNetMgr NetMgr { get; }
    IGameCoinEffectMgr CoinEffectMgr { get; }
    IGameDiamondEffectMgr DiamondEffectMgr { get; }
    IBombBurstMgr BombBurstMgr { get; }
    IScoreEffectMgr ScoreEffectMgr { get; }
    IDiedEffectMgr DiedEffectMgr { get;}
    IEnergyEffectMgr EnergyEffectMgr { get;}
    ICoinColumnMgr CoinColumnMgr { get;}
    ILevelUpEffectMgr LevelUpEffectMgr { get; }
    ITypeBombEffectMgr TypeBombEffectMgr { get;}
    IWaveEffectMgr WaveEffectMgr { get;}
    IGetItemEffectMgr GetItemEffectMgr { get;}
    ITorpedoBombEfftMgr TorpedoBombEfftMgr { get;}
    IFrozenEffectMgr GameFrozenEffectMgr { get; }
    ISkillManager SkillMgr { get;}
    void initScene(uint id);
}
