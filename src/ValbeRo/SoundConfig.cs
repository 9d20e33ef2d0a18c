/*
 * Holds the player's mute flag and music and effect volumes, writing each to SettingTool as soon
 * as it is set; init loads the stored values, defaulting to unmuted and 0.8, without saving them
 * back. Until init runs, the getters return false and 0.
 */
using UnityEngine;

namespace ValbeRo
{
    //存储着玩家的一些设置
    public class SoundConfig
    {
        bool _isMute;
        float _backVolume;
        float _effectVolume;
        public bool isMute
        {
            set
            {
                _isMute = value;
                // Stored as 1 or 0; init treats any stored value other than 1 as unmuted.
                SettingTool.save("mute", _isMute == true ? 1 : 0);
            }
            get { return _isMute; }
        }
        public float backVolume
        {
            set
            {
                _backVolume = value;
                //保证范围
                if (_backVolume > 1.0f)
                    _backVolume = 1.0f;
                else if (_backVolume < 0)
                    _backVolume = 0;

                // The clamped value is what gets saved, e.g. 1.5 is stored as 1.0 and -0.2 as 0.
                SettingTool.save("backVolume", _backVolume);
            }
            get
            {
                return _backVolume;
            }
        }
        public float effectVolume
        {
            set
            {
                _effectVolume = value;
                //保证范围
                if (_effectVolume > 1.0f)
                    _effectVolume = 1.0f;
                else if (_effectVolume < 0)
                    _effectVolume = 0;

                SettingTool.save("effectVolume", _effectVolume);
            }
            get
            {
                return _effectVolume;
            }
        }
        public void init()
        {
            _isMute = SettingTool.readInt("mute", 0) == 1 ? true : false;
            _backVolume = SettingTool.readFloat("backVolume", 0.8f);
            _effectVolume = SettingTool.readFloat("effectVolume", 0.8f);
        }
    }
}
