/// <summary>
/// Game-scene event keys. Values are positional.
/// </summary>
public enum Event_GAME
{
    /// <summary>
    /// CreateFishFinish is 0 and each later member is one more. EventSystem.sendEvent hands
    /// handlers Convert.ToInt32 of the key, so inserting or reordering members changes those ids.
    /// </summary>
    CreateFishFinish,
    FishDiamondEffectNotify,
    LockSkillEnd,
    LockSkillStart,
    SceneEndChange,
    ScenePause,
    SceneResume,
    SceneWillChange,
    SelfLockSkillEnd,
    SelfLockSkillStart,
    UserTouchInput,
    autoFire,
    autoFireAvailable,
    sceneChange,
    userChgBalance,
    userChgGun,
    userChgSeat,
    userChgSeatNext,
    userJoin,
    userLeave,
    userLevelSync,
    userLevelUp,
    userRankSync,
}
