using System.Threading;

namespace ValbeRo
{
    /// <summary>
    /// Runs a function on a worker thread again and again until it returns STOP; SLEEP pauses
    /// the thread a little before the next call.
    /// </summary>
    public class ThreadManager : Singleton<ThreadManager, IThreadManager>, IThreadManager
    {
        private const int SleepMs = 10;

        public void createThread(threadProcParam thefunc, object theparam)
        {
            ThreasParam param = new ThreasParam();
            param.func = thefunc;
            param.param = theparam;
            Thread thread = new Thread(run);
            thread.IsBackground = true;
            thread.Start(param);
        }

        public void createThread(threadProc func)
        {
            createThread(p => func(), null);
        }

        private static void run(object obj)
        {
            ThreasParam param = (ThreasParam)obj;
            while (true)
            {
                TRHEAD_RESULT ret = param.func(param.param);
                if (ret == TRHEAD_RESULT.STOP)
                    break;
                if (ret == TRHEAD_RESULT.SLEEP)
                    Thread.Sleep(SleepMs);
            }
        }
    }
}
