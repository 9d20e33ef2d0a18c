// Stand-in for UnityEngine.ParticleSystem (Unity engine): no particles are made; Play and Pause set the playing and paused state of the system and, by default, of the systems below it.
using System;

namespace UnityEngine
{
    public sealed class ParticleSystem : Component
    {
        [NonSerialized] private bool m_Playing;
        [NonSerialized] private bool m_Paused;

        public bool isPlaying { get { return m_Playing && !m_Paused; } }
        public bool isPaused { get { return m_Paused; } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Family(withChildren)) { ps.m_Playing = true; ps.m_Paused = false; }
        }

        public void Pause() { Pause(true); }
        public void Pause(bool withChildren)
        {
            foreach (ParticleSystem ps in Family(withChildren)) if (ps.m_Playing) ps.m_Paused = true;
        }

        private ParticleSystem[] Family(bool withChildren)
        {
            return withChildren ? gameObject.GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }
    }
}
