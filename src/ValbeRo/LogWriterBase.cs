/*
 * Base class for log writers that stamps each message with the current time and routes it by level
 * to an overridable hook. Every hook falls back to OnWrite, and OnWrite itself does nothing, so a
 * subclass must override it or a hook for any output to appear.
 */
using System;

namespace ValbeRo
{
    public abstract class LogWriterBase : ILogWriter
    {
        protected LogWriterBase()
        {
        }

        #region ILogWriter
        public virtual void writeLog(LOG_LEVEL level, string logmsg)
        {
            string msg;
            // The u format specifier yields a sortable date-time, so the written text is the
            // timestamp, then " : ", then the message.
            msg = string.Format("{0:u} : {1}", DateTime.Now, logmsg);
            switch (level)
            {
                case LOG_LEVEL.Verbose:
                    this.OnWriteVerbose(msg);
                    break;
                case LOG_LEVEL.NetWork:
                    this.OnWriteNetWork(msg);
                    break;
                case LOG_LEVEL.Debug:
                    this.OnWriteDebug(msg);
                    break;
                case LOG_LEVEL.Warn:
                    this.OnWriteWarn(msg);
                    break;
                case LOG_LEVEL.Info:
                    this.OnWriteInfo(msg);
                    break;
                case LOG_LEVEL.OperInfo:
                    this.OnWriteVerbose(msg);
                    break;
                case LOG_LEVEL.Error:
                    this.OnWriteError(msg);
                    break;
                // Any level not listed goes straight to OnWrite.
                default:
                    this.OnWrite(msg);
                    break;
                
            }
        }

        protected virtual void OnWriteVerbose(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteNetWork(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteDebug(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteWarn(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteInfo(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteError(string msg)
        {
            this.OnWrite(msg);
        }

        protected virtual void OnWriteOperInfo(string msg)
        {
            this.OnWrite(msg);
        }

        /// <summary>
        /// Empty by default, so a writer that overrides nothing discards every message.
        /// </summary>
        protected virtual void OnWrite(string msg)
        {
        }
        #endregion
    }
}
