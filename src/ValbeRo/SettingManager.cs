/*
 * Holds the joystick mode, which is loaded from and saved to settings under "joyStickFlag", and
 * applies changes to the live game input while the Game scene is active.
 */
using UnityEngine.SceneManagement;

namespace ValbeRo
{
    public class SettingManager : ManagerBase<SettingManager, ISettingManager>, ISettingManager
    {
        private JoyStickType _type;
        public SettingManager()
        {
        }


        public JoyStickType GetCurInputType
        {
            get
            {
                return _type;
            }
        }

        public override void init()
        {
            // The stored int is cast straight to JoyStickType, and 0 is used when nothing was
            // saved.
            _type = (JoyStickType)SettingTool.readInt("joyStickFlag", 0);
        }

        public void SetInputType(JoyStickType type)
        {
            _type = type;
            SettingTool.save("joyStickFlag", (int)type);
            if (SceneManager.GetActiveScene().name == "Game")
            {
                ControllerBase<GameController>.instance.inputMgr.showJoyStick(_type);
            }
        }
    }
}
