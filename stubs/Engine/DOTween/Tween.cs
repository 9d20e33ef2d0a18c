// Stand-in for DOTween's tween types (Demigiant, DG.Tweening): Tween, Tweener and Sequence with DOTween's
// positions, loops (Restart), eases, nested timing, callbacks and safe mode (a destroyed target kills the tween).
using System;
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    /// <summary>
    /// Only Linear and OutQuad exist here, with the numbers DOTween gives them. DOTween's Ease has
    /// many more curves, and Evaluate below works out every value except Linear as OutQuad.
    /// </summary>
    public enum Ease { Linear = 1, OutQuad = 6 }

    internal enum UpdateMode { Update, Goto }

    public abstract class Tween
    {
        internal object m_Target;
        internal float m_Duration;
        internal int m_Loops = 1;
        internal Ease m_Ease;
        internal bool m_IndependentUpdate;
        internal bool m_AutoKill = true;
        internal bool m_Active = true;
        internal bool m_Playing = true;
        internal bool m_CreationLocked;
        internal bool m_StartupDone;
        internal bool m_Complete;
        internal float m_Position;
        internal int m_CompletedLoops;
        internal Sequence m_Parent;
        internal float m_SequencedPosition;
        internal float m_SequencedEndPosition;
        internal TweenCallback m_OnComplete;

        internal float FullDuration { get { return m_Loops < 0 ? float.PositiveInfinity : m_Duration * m_Loops; } }

        internal abstract bool Startup();
        internal abstract bool ApplyTween(float prevPosition, int prevCompletedLoops, int newCompletedSteps, UpdateMode mode);

        // Moves the tween to a position within a loop and a count of completed loops, applies it and fires
        // OnComplete; true when the tween must be killed.
        internal static bool DoGoto(Tween t, float toPosition, int toCompletedLoops, UpdateMode mode)
        {
            if (!t.m_StartupDone && !t.Startup()) return true;
            float prevPosition = t.m_Position;
            int prevCompletedLoops = t.m_CompletedLoops;
            t.m_CompletedLoops = toCompletedLoops;
            bool wasComplete = t.m_Complete;
            if (t.m_Loops != -1) t.m_Complete = t.m_CompletedLoops == t.m_Loops;
            int newCompletedSteps = 0;
            if (mode == UpdateMode.Update) newCompletedSteps = Math.Max(0, t.m_CompletedLoops - prevCompletedLoops);
            else if (t is Sequence) newCompletedSteps = Math.Abs(prevCompletedLoops - toCompletedLoops);
            t.m_Position = toPosition;
            if (t.m_Position > t.m_Duration) t.m_Position = t.m_Duration;
            else if (t.m_Position <= 0f) t.m_Position = t.m_CompletedLoops > 0 || t.m_Complete ? t.m_Duration : 0f;
            if (t.m_Playing) t.m_Playing = !t.m_Complete;
            if (t.ApplyTween(prevPosition, prevCompletedLoops, newCompletedSteps, mode)) return true;
            if (!t.m_Active) return true;
            if (t.m_Complete && !wasComplete && t.m_OnComplete != null) Call(t.m_OnComplete);
            return t.m_AutoKill && t.m_Complete;
        }

        // Jumps a tween (paused) to a time counted over all its loops, as a Sequence does with its children.
        internal static bool Goto(Tween t, float to, UpdateMode mode)
        {
            t.m_Playing = false;
            int toCompletedLoops = t.m_Duration <= 0f ? 1 : (int)Math.Floor(to / t.m_Duration);
            float toPosition = t.m_Duration <= 0f ? 0f : to % t.m_Duration;
            if (t.m_Loops != -1 && toCompletedLoops >= t.m_Loops) { toCompletedLoops = t.m_Loops; toPosition = t.m_Duration; }
            else if (toPosition >= t.m_Duration) toPosition = 0f;
            return DoGoto(t, toPosition, toCompletedLoops, mode);
        }

        internal static void Call(TweenCallback callback)
        {
            try { callback(); }
            catch (Exception e)
            {
                UnityEngine.Debug.LogWarning("DOTWEEN ► An error inside a tween callback was silently taken care of > " + e.Message + "\n\n" + e.StackTrace + "\n\n");
            }
        }

        internal static float Evaluate(Ease ease, float time, float duration)
        {
            time /= duration;
            if (ease == Ease.Linear) return time;
            return -time * (time - 2f);
        }

        internal bool TargetDestroyed()
        {
            UnityEngine.Object o = m_Target as UnityEngine.Object;
            return (object)o != null && o == null;
        }
    }

    public abstract class Tweener : Tween
    {
        internal Tweener() { m_Ease = Ease.OutQuad; }
    }

    // A tweener over one value: the startup function reads the start value and returns the function that
    // applies the eased fraction (0 at the start value, 1 at the end value).
    internal sealed class ValueTweener : Tweener
    {
        private readonly Func<Action<float>> m_Startup;
        private Action<float> m_Apply;

        internal ValueTweener(object target, float duration, Func<Action<float>> startup)
        {
            m_Target = target;
            m_Duration = duration;
            m_Startup = startup;
        }

        internal override bool Startup()
        {
            m_StartupDone = true;
            if (TargetDestroyed()) return false;
            try { m_Apply = m_Startup(); }
            catch (Exception) { return false; }
            return true;
        }

        internal override bool ApplyTween(float prevPosition, int prevCompletedLoops, int newCompletedSteps, UpdateMode mode)
        {
            if (TargetDestroyed()) return true;
            float e = m_Duration <= 0f ? (m_CompletedLoops > 0 || m_Complete ? 1f : 0f) : Evaluate(m_Ease, m_Position, m_Duration);
            try { m_Apply(e); }
            catch (Exception) { return true; }
            return false;
        }
    }

    public sealed class Sequence : Tween
    {
        internal List<Tween> m_Tweens = new List<Tween>();

        internal Sequence() { m_Ease = Ease.Linear; }

        internal void DoInsert(float atPosition, Tween t)
        {
            DOTween.RemoveActive(t);
            t.m_Parent = this;
            t.m_CreationLocked = true;
            if (t.m_Loops == -1) t.m_Loops = 1;
            t.m_AutoKill = false;
            t.m_SequencedPosition = atPosition;
            t.m_SequencedEndPosition = atPosition + t.m_Duration * t.m_Loops;
            if (t.m_SequencedEndPosition > m_Duration) m_Duration = t.m_SequencedEndPosition;
            m_Tweens.Add(t);
        }

        internal override bool Startup()
        {
            if (m_Tweens.Count == 0 && m_OnComplete == null) return false;
            m_StartupDone = true;
            m_Tweens = m_Tweens.OrderBy(t => t.m_SequencedPosition).ToList();
            return true;
        }

        internal override bool ApplyTween(float prevPosition, int prevCompletedLoops, int newCompletedSteps, UpdateMode mode)
        {
            float prevPos = Eased(prevPosition), newPos = Eased(m_Position);
            if (mode == UpdateMode.Update && newCompletedSteps > 0)
            {
                float from = prevPos;
                for (int i = 0; i < newCompletedSteps; i++)
                {
                    if (ApplyInternalCycle(from, m_Duration, UpdateMode.Update)) return true;
                    if (m_Complete && i == newCompletedSteps - 1) return false;
                    if (ApplyInternalCycle(m_Duration, 0f, UpdateMode.Goto)) return true;
                    from = 0f;
                }
                prevPos = 0f;
            }
            return ApplyInternalCycle(prevPos, newPos, mode);
        }

        private float Eased(float pos)
        {
            if (m_Ease == Ease.Linear || m_Duration <= 0f) return pos;
            return m_Duration * Evaluate(m_Ease, pos, m_Duration);
        }

        // Brings each child whose time range lies between the two positions to where the sequence now is.
        private bool ApplyInternalCycle(float fromPos, float toPos, UpdateMode mode)
        {
            if (toPos < fromPos)
            {
                for (int i = m_Tweens.Count - 1; i >= 0; i--)
                {
                    Tween t = m_Tweens[i];
                    if (t.m_SequencedEndPosition < toPos || t.m_SequencedPosition > fromPos || !t.m_StartupDone) continue;
                    if (Goto(t, Math.Max(0f, toPos - t.m_SequencedPosition), mode) || !m_Active) return true;
                }
            }
            else
            {
                for (int i = 0; i < m_Tweens.Count; i++)
                {
                    Tween t = m_Tweens[i];
                    if (t.m_SequencedPosition > toPos
                        || t.m_SequencedPosition > 0f && t.m_SequencedEndPosition <= fromPos
                        || t.m_SequencedPosition <= 0f && t.m_SequencedEndPosition < fromPos) continue;
                    float gotoPos = Math.Max(0f, toPos - t.m_SequencedPosition);
                    if (toPos >= t.m_SequencedEndPosition && gotoPos < t.FullDuration) gotoPos = t.FullDuration;
                    if (Goto(t, gotoPos, mode) || !m_Active) return true;
                }
            }
            return false;
        }
    }
}
