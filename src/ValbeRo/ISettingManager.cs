/*
 * Reads and sets the current JoyStickType input type.
 */
namespace ValbeRo {
    public interface ISettingManager {
        JoyStickType GetCurInputType { get; }
        void SetInputType(JoyStickType type);
    }
}
