// Stand-in for DG.Tweening.DOTween (Demigiant): creates tweens and sequences and advances every playing
// tween once per engine frame, by Time.deltaTime or, with SetUpdate(true), Time.unscaledDeltaTime.
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        private static readonly List<Tween> s_Active = new List<Tween>();
        private static bool s_Hooked;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return Add(new ValueTweener(null, duration, () =>
            {
                float start = getter(), change = endValue - start;
                return e => setter(start + change * e);
            }));
        }

        public static Sequence Sequence() { return Add(new Sequence()); }

        internal static T Add<T>(T t) where T : Tween
        {
            if (!s_Hooked) { s_Hooked = true; Runtime.AddUpdateHook(Update); }
            s_Active.Add(t);
            return t;
        }

        internal static void RemoveActive(Tween t) { s_Active.Remove(t); }

        internal static void Despawn(Tween t)
        {
            t.m_Active = false;
            t.m_Playing = false;
            s_Active.Remove(t);
            Sequence s = t as Sequence;
            if (s != null) foreach (Tween child in s.m_Tweens) Despawn(child);
        }

        internal static void Complete(Tween t)
        {
            if (t.m_Loops == -1 || t.m_Complete) return;
            bool kill = Tween.DoGoto(t, t.m_Duration, t.m_Loops, UpdateMode.Goto);
            t.m_Playing = false;
            if (kill || t.m_AutoKill) Despawn(t);
        }

        private static void Update()
        {
            float dt = Time.deltaTime, unscaledDt = Time.unscaledDeltaTime;
            foreach (Tween t in s_Active.ToArray())
            {
                if (!t.m_Active || !t.m_Playing) continue;
                t.m_CreationLocked = true;
                // The delta is used as it is. DOTween also multiplies it by its global
                // DOTween.timeScale and by the tween's own timeScale, neither of which this stub
                // has.
                float delta = t.m_IndependentUpdate ? unscaledDt : dt;
                if (!t.m_StartupDone && !t.Startup()) { Despawn(t); continue; }
                float toPosition = t.m_Position;
                bool wasEndPosition = toPosition >= t.m_Duration;
                int toCompletedLoops = t.m_CompletedLoops;
                if (t.m_Duration <= 0f)
                {
                    toPosition = 0f;
                    toCompletedLoops = t.m_Loops == -1 ? t.m_CompletedLoops + 1 : t.m_Loops;
                }
                else
                {
                    toPosition += delta;
                    while (toPosition >= t.m_Duration && (t.m_Loops == -1 || toCompletedLoops < t.m_Loops))
                    {
                        toPosition -= t.m_Duration;
                        toCompletedLoops++;
                    }
                    if (wasEndPosition) toCompletedLoops--;
                    if (t.m_Loops != -1 && toCompletedLoops >= t.m_Loops) toPosition = t.m_Duration;
                }
                if (Tween.DoGoto(t, toPosition, toCompletedLoops, UpdateMode.Update)) Despawn(t);
            }
        }
    }
}
