/*
 * Static shortcuts that forward a composite format string and its arguments to the shared
 * LogManager instance, with each method fixing one log level so callers never name the level or
 * fetch the singleton themselves.
 */
using ValbeRo;

public static class QWDebug
{
    public static void AddLog(string format, params object[] args)
    {
        // The format is expanded by string.Format inside LogManager before any level filtering, so
        // a malformed format or a missing argument throws even when the level would be dropped.
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.Verbose, format, args);
    }

    public static void AddDebug(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.Debug, format, args);
    }

    public static void AddNetwork(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.NetWork, format, args);
    }

    public static void AddWarn(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.Warn, format, args);
    }

    public static void AddInfo(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.Info, format, args);
    }

    public static void AddError(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.Error, format, args);
    }

    public static void AddOperInfo(string format, params object[] args)
    {
        ValbeRo.Singleton<ValbeRo.LogManager, ValbeRo.ILogManager>.instance.writeLog(LOG_LEVEL.OperInfo, format, args);
    }
}
