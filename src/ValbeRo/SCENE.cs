/*
 * Game scene ids. NONE is -1, so START is 0 and each later member counts up by one, ending with
 * MATCH at 14.
 */
namespace ValbeRo {
    public enum SCENE {
        NONE = -1,
        START,
        LOGO,
        UPDATE,
        AUTOLOGIN,
        LOGIN,
        LOGIN_SDKANDGUEST,
        LOGIN_YUENAN,
        HALL,
        GAME,
        IDLE,
        LOADING,
        UPDATE_SKIN,
        HALL_SKIN,
        GAME_SKIN,
        MATCH,
    }
}
