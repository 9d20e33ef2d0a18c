/*
 * Server kinds: game, update, verify code and IP, implicitly 0 to 3.
 */
namespace ValbeRo {
    public enum SEVER_TYPE {
        GAME_SERVER,
        UPDATE_SERVER,
        VERIFY_CODE_SERVER,
        IP_SERVER,
    }
}
