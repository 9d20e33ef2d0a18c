// Stand-in for Unity's Animator and Animation (Unity engine): nothing is animated; an Animator keeps the parameters set on it (with no controller asset here, a parameter exists once it is set) and lists them in parameters.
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

        public AnimatorControllerParameter[] parameters { get { return m_Parameters.ToArray(); } }

        private void Set(string name, object value)
        {
            if (!m_Values.ContainsKey(name)) m_Parameters.Add(new AnimatorControllerParameter { name = name });
            m_Values[name] = value;
        }

        public void SetBool(string name, bool value) { Set(name, value); }
        public void SetInteger(string name, int value) { Set(name, value); }
        public void SetTrigger(string name) { Set(name, true); }
    }

    public sealed class Animation : Behaviour { }
}
