// Stand-in for Unity's audio components (Unity engine): nothing is heard; an AudioSource keeps its clip, volume, loop and mute settings and is playing from Play until its clip's length has passed (for ever when looping).
using System;

namespace UnityEngine
{
    public sealed class AudioClip : Object
    {
        internal float m_Length;
        private AudioClip() { }
        public float length { get { return m_Length; } }
    }

    public sealed class AudioListener : Behaviour { }

    public sealed class AudioSource : Behaviour
    {
        private float m_Volume = 1f;
        [NonSerialized] private bool m_Playing;
        [NonSerialized] private float m_PlayStart;

        private AudioClip m_Clip;

        // Giving the source another clip stops what it was playing.
        public AudioClip clip { get { return m_Clip; } set { if (value != m_Clip) m_Playing = false; m_Clip = value; } }
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }

        public void Play()
        {
            m_Playing = clip != null;
            m_PlayStart = Time.realtimeSinceStartup;
        }

        public bool isPlaying
        {
            get
            {
                if (!m_Playing || clip == null || !isActiveAndEnabled) return false;
                if (!loop && Time.realtimeSinceStartup - m_PlayStart >= clip.length) m_Playing = false;
                return m_Playing;
            }
        }
    }
}
