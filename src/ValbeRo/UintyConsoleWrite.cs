/*
 * Writes log messages to the Unity console. Debug, OperInfo and Info messages are tinted with
 * rich-text color tags, and warnings and errors go through Unity's warning and error calls.
 */
using UnityEngine;

namespace ValbeRo
{
    public class UintyConsoleWrite : LogWriterBase
    {
        public UintyConsoleWrite()
        {
        }

        #region ILogWriter
        public override void writeLog(LOG_LEVEL level, string logmsg)
        {
            string msg = logmsg;
            if (LOG_LEVEL.Debug == level)
                msg = string.Format("<color=cyan>{0}</color>", logmsg);
            else if (LOG_LEVEL.OperInfo == level)
                msg = string.Format("<color=magenta>{0}</color>", logmsg);
            else if (LOG_LEVEL.Info == level)
                msg = string.Format("<color=green>{0}</color>", logmsg);

            // The tags wrap only the message; the base class then adds the timestamp outside them.
            base.writeLog(level, msg);
        }

        protected override void OnWrite(string msg)
        {
            // Every level without its own override, including the colored ones, lands here as a
            // plain Debug.Log.
            UnityEngine.Debug.Log(msg);
        }

        protected override void OnWriteWarn(string msg)
        {
            UnityEngine.Debug.LogWarning(msg);
        }

        protected override void OnWriteError(string msg)
        {
            UnityEngine.Debug.LogError(msg);
        }
        #endregion
    }
}
