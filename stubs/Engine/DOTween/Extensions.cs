// Stand-in for DOTween's TweenSettingsExtensions and TweenExtensions (Demigiant, DG.Tweening): the settings,
// sequence building and control calls the game makes (SetEase, SetLoops, SetUpdate, OnComplete, Append,
// Insert, AppendInterval, PrependInterval, Kill, Pause, Restart, IsPlaying).
namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        /// <summary>
        /// DOTween's own SetEase also resets a custom ease curve, which this stub leaves unchanged.
        /// </summary>
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t == null || !t.m_Active) return t;
            t.m_Ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            if (t == null || !t.m_Active || t.m_CreationLocked) return t;
            t.m_Loops = loops < -1 ? -1 : loops == 0 ? 1 : loops;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t == null || !t.m_Active) return t;
            t.m_IndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t == null || !t.m_Active) return t;
            t.m_OnComplete = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            if (CanAdd(s, t)) s.DoInsert(s.m_Duration, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            if (CanAdd(s, t)) s.DoInsert(atPosition, t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            if (CanAdd(s, null)) s.m_Duration += interval;
            return s;
        }

        public static Sequence PrependInterval(this Sequence s, float interval)
        {
            if (!CanAdd(s, null)) return s;
            s.m_Duration += interval;
            foreach (Tween t in s.m_Tweens)
            {
                t.m_SequencedPosition += interval;
                t.m_SequencedEndPosition += interval;
            }
            return s;
        }

        // A started sequence is locked; a killed or already nested tween cannot be added.
        private static bool CanAdd(Sequence s, Tween t)
        {
            if (s == null || !s.m_Active || s.m_CreationLocked) return false;
            return t == null || t.m_Active && t.m_Parent == null && t != s;
        }
    }

    public static class TweenExtensions
    {
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.m_Active || t.m_Parent != null) return;
            if (complete)
            {
                DOTween.Complete(t);
                if (!t.m_Active) return;
            }
            DOTween.Despawn(t);
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (t == null || !t.m_Active || t.m_Parent != null) return t;
            t.m_Playing = false;
            return t;
        }

        /// <summary>
        /// DOTween's Restart takes includeDelay and changeDelayTo arguments, but this stub has
        /// neither: it rewinds to position 0 and plays again.
        /// </summary>
        public static void Restart(this Tween t)
        {
            if (t == null || !t.m_Active || t.m_Parent != null) return;
            t.m_Playing = false;
            if ((t.m_Position > 0f || t.m_CompletedLoops > 0 || !t.m_StartupDone) && Tween.DoGoto(t, 0f, 0, UpdateMode.Goto))
            {
                DOTween.Despawn(t);
                return;
            }
            t.m_Playing = true;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.m_Active && t.m_Playing;
        }
    }
}
