/*
 * Update flow contract: reads an UpdateManager.STATUS and offers connect and finish calls.
 */
namespace ValbeRo {
    public interface IUpdateManager {
        UpdateManager.STATUS status { get; }

        void finish();
        void connect();
    }
}
