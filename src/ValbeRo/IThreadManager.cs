/*
 * Thread procedures return TRHEAD_RESULT (NORMAL, SLEEP or STOP). The createThread overloads
 * accept a procedure with or without an object parameter.
 */
namespace ValbeRo {
    public enum TRHEAD_RESULT {
        NORMAL,
        SLEEP,
        STOP,
    };
    public delegate TRHEAD_RESULT threadProc();
    public delegate TRHEAD_RESULT threadProcParam(object theparam);


    public interface IThreadManager {
        void createThread(threadProcParam thefunc, object theparam);
        void createThread(threadProc func);
    }
}
