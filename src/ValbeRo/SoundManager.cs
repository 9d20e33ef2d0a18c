/*
 * Central audio owner that builds a listener, a looping background source and two SoundList
 * channels for UI and game sounds, each under its own child object. onAwake loads SoundConfig and
 * then pushes its mute and volume values to all three outputs. The mute and volume properties
 * write the config first and then update every live source. The play methods hand clips to the
 * matching channel, or swap the background clip.
 */
using UnityEngine;

namespace ValbeRo
{
    public class SoundManager : MonoManagerBase<SoundManager, ISoundManager>, ISoundManager
    {
        /// <summary>
        /// Reuses an AudioListener already on the object and adds one only if none exists.
        /// </summary>
        AudioListener _listener;
        SoundConfig _config = new SoundConfig();

        AudioSource _backAudio;
        SoundList _uiAudio;
        SoundList _gameAudio;

        protected override void onAwake()
        {
            _listener = _gameObject.GetComponent<AudioListener>();
            if (_listener == null)
                _listener = _gameObject.AddComponent<AudioListener>();

            // The child name is kept as written; the background source loops until it is replaced
            // or stopped.
            _backAudio = UITools.addChild(_transform, "backgroud").AddComponent<AudioSource>(); ;
            _backAudio.loop = true;
            _uiAudio = UITools.addChild(_transform, "uiSound").AddComponent<SoundList>();
            _gameAudio = UITools.addChild(_transform, "gameSound").AddComponent<SoundList>();

            // The config must be initialised before initSound reads mute and volume from it.
            _config.init();
            initSound();
        }

        public void playGame(string name, float volume = 1.0f)
        {
            // SoundList.play reports a missing clip by returning false, and that result is dropped
            // here.
            _gameAudio.play(name, volume);
        }

        public void playUI(string name, float volume = 1.0f)
        {
            _uiAudio.play(name, volume);
        }

        /// <summary>
        /// Replaces and restarts the background clip; if the clip isn't found, the current one
        /// keeps playing. Volume is backVolume times volume, e.g. 0.8 × 0.5 = 0.4.
        /// </summary>
        public void playBg(string name, float volume = 1.0f)
        {
            string path = PathTool.Combine("Sound", name);
            AudioClip clip = ResourceManager.instance.getResource<AudioClip>(path);
            if (clip == null)
                return;

            _backAudio.clip = clip;
            _backAudio.volume = SoundManager.instance.backVolume * volume;
            _backAudio.Play();
            // Unloading happens after Play has already started with the clip.
            ResourceManager.instance.unloadResource(path);
        }

        public bool isMute
        {
            get
            {
                return _config.isMute;
            }
            set
            {
                // The config is updated first, and then the background source and both channels
                // follow it.
                _config.isMute = value;
                _backAudio.mute = value;
                _uiAudio.setMute(_config.isMute);
                _gameAudio.setMute(_config.isMute);
            }
        }

        public float backVolume
        {
            get
            {
                return _config.backVolume;
            }
            set
            {
                _config.backVolume = value;
                // Sets the background volume to the raw config value, so the 0.4 from a playBg
                // call at 0.5 becomes 0.8 when backVolume is set to 0.8.
                _backAudio.volume = _config.backVolume;
            }
        }

        public float effectVolume
        {
            get
            {
                return _config.effectVolume;
            }
            set
            {
                // Both effect channels overwrite every source's volume, including sources that are
                // playing.
                _config.effectVolume = value;
                _uiAudio.setVolume(_config.effectVolume);
                _gameAudio.setVolume(_config.effectVolume);
            }
        }

        /// <summary>
        /// Applies the loaded config to every output once, since the property setters are bypassed
        /// during startup.
        /// </summary>
        void initSound()
        {
            _backAudio.mute = _config.isMute;
            _uiAudio.setMute(_config.isMute);
            _gameAudio.setMute(_config.isMute);
            _backAudio.volume = _config.backVolume;
            _uiAudio.setVolume(_config.effectVolume);
            _gameAudio.setVolume(_config.effectVolume);
        }
    }
}
