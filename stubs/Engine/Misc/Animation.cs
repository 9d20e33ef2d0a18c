// Stand-in for Unity's Animator and Animation (Unity engine): nothing is animated; an Animator keeps the parameters set on it (with no controller asset here, a parameter exists once it is set) and lists them in parameters. The event of the clip its controller plays (when it is enabled, or when a trigger is set) is set on it as the editor would have, and calls its method by name on the object's scripts that many seconds in.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimatorControllerParameter
    {
        public string name { get; set; } = "";
    }

    public class Animator : Behaviour
    {
        private readonly List<AnimatorControllerParameter> m_Parameters = new List<AnimatorControllerParameter>();
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        // The clip's event: the method it calls, when, and the trigger that plays the clip (none:
        // the clip plays when the Animator is enabled).
        public string clipEvent;
        public float clipEventTime;
        public string clipTrigger;
        internal float m_EventDue;

        public AnimatorControllerParameter[] parameters { get { return m_Parameters.ToArray(); } }

        internal void Enabled()
        {
            if (!string.IsNullOrEmpty(clipEvent) && string.IsNullOrEmpty(clipTrigger)) Runtime.PlayClip(this);
        }

        private void Set(string name, object value)
        {
            if (!m_Values.ContainsKey(name)) m_Parameters.Add(new AnimatorControllerParameter { name = name });
            m_Values[name] = value;
        }

        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public void SetTrigger(string name)
        {
            Set(name, true);
            if (!string.IsNullOrEmpty(clipEvent) && name == clipTrigger) Runtime.PlayClip(this);
        }
    }

    public sealed class Animation : Behaviour { }
}
