namespace SRDebugger.Services
{
    /// <summary>
    /// Called when bug reporting is complete
    /// </summary>
    /// <param name="didSucceed">If the bug report has been sent.</param>
    /// <param name="errorMessage">If sending the bug report failed, the error message</param>
    public delegate void BugReportCompleteCallback(bool didSucceed, string errorMessage);

    /// <summary>
    /// Called as the progress of a bug report changes
    /// </summary>
    /// <param name="progress"></param>
    public delegate void BugReportProgressCallback(float progress);

    /// <summary>
    /// Sends a bug report; progress goes from 0 to 1, and completeHandler gets an error message on
    /// failure.
    /// </summary>
    public interface IBugReportService
    {
        /// <summary>
        /// Called to send a bug report to the service.
        /// </summary>
        /// <param name="completeHandler">Called when complete (success or fail)</param>
        /// <param name="report">Bug report to be sent</param>
        /// <param name="progressCallback">Provides a 0-1 progress value for futher users.</param>
        void SendBugReport(BugReport report, BugReportCompleteCallback completeHandler, BugReportProgressCallback progressCallback = null);
    }
}
