/*
 * Plays short one-shot clips on pooled AudioSource components attached to its own GameObject, and
 * caches the clips by name. play takes an idle source or adds a new one, applies the manager's
 * mute and effect volume, and starts a coroutine. After the clip's length, that coroutine disables
 * the source and returns it to the pool. release and the volume and mute setters work on every
 * AudioSource on the object, whether it is idle or playing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ValbeRo
{
    public class SoundList : QWMonoBehaviour
    {
        /// <summary>
        /// Clips already loaded, keyed by name; only clips that are not null or destroyed are
        /// stored.
        /// </summary>
        Dictionary<string, AudioClip> _clipList = new Dictionary<string, AudioClip>();
        /// <summary>
        /// Idle, disabled sources ready for reuse; at most 15 are kept.
        /// </summary>
        Stack<AudioSource> _audioList = new Stack<AudioSource>();

		public bool play(string name,float volume = 1.0f)
        {
            AudioSource audio = null;

            // Reuses an idle source if one exists, otherwise adds a new component, so several
            // clips can overlap.
            if (_audioList.Count > 0)
            {
                audio = _audioList.Pop();
                audio.enabled = true;
            }
            else
            {
                audio = _gameObject.AddComponent<AudioSource>();
                audio.loop = false;
            }

            if (audio == null)
                return false;

            AudioClip clip = getClip(name);
            if (clip == null)
                return false;

            // The per-call volume scales the manager's effect volume, e.g. effect 0.8 with volume
            // 0.5 plays at 0.4.
            audio.mute = SoundManager.instance.isMute;
            audio.volume = SoundManager.instance.effectVolume * volume;
            audio.clip = clip;
            StartCoroutine(playAudioProc(audio));
            return true;
        }

        IEnumerator playAudioProc(AudioSource audio)
        {
            audio.Play();
            // WaitForSeconds uses Unity's scaled time, so a changed time scale changes how soon
            // the source is recycled.
            yield return new WaitForSeconds(audio.clip.length);
            audio.clip = null;
            audio.enabled = false;
            // With 15 idle sources already pooled, this one is destroyed instead, which caps the
            // idle pool size.
            if (_audioList.Count >= 15)
                Destroy(audio);
            else
                _audioList.Push(audio);
        }

        AudioClip getClip(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            if (_clipList.ContainsKey(name))
                return _clipList[name];

            // Clips are looked up under a Sound folder, e.g. name hit resolves to Sound/hit.
            string path = PathTool.Combine("Sound", name);
            AudioClip clip = ResourceManager.instance.getResource<AudioClip>(path);
            if (!clip.IsNullOrDestroyed())
                _clipList[name] = clip;
            // The resource is unloaded right after the lookup whether or not a clip came back; the
            // cached reference is reused on later calls.
            ResourceManager.instance.unloadResource(path);
            return clip;
        }

        public void release()
        {
            _clipList.Clear();
            // Destroys playing sources too; clearing the pool afterwards keeps destroyed
            // components from being popped again.
            AudioSource[] audios = _gameObject.GetComponents<AudioSource>();
            int length = audios.Length;
            for (int i = 0; i < length; ++i)
            {
                Destroy(audios[i]);
            }
            _audioList.Clear();
        }

        /// <summary>
        /// Sets each source's volume to the raw value, so a per-call multiplier from play is
        /// dropped on sources that are still playing.
        /// </summary>
        public void setVolume(float value)
        {
            AudioSource[] audios = _gameObject.GetComponents<AudioSource>();
            int length = audios.Length;
            for (int i = 0; i < length; ++i)
            {
                audios[i].volume = value;
            }
        }

        /// <summary>
        /// Idle sources are updated too, although play sets mute again from the manager on every
        /// reuse.
        /// </summary>
        public void setMute(bool isMute)
        {
            AudioSource[] audios = _gameObject.GetComponents<AudioSource>();
            int length = audios.Length;
            for (int i = 0; i < length; ++i)
            {
                audios[i].mute = isMute;
            }
        }
    }
}
