/*
 * Implicit values run from 0 (Verbose) to 6 (Error) in declared order.
 */
namespace ValbeRo {
    public enum LOG_LEVEL {
        Verbose,
        NetWork,
        Debug,
        Warn,
        Info,
        OperInfo,
        Error,
    }
}
