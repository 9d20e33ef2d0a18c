using UnityEngine;

namespace SRDebugger.Services
{
    public interface IDebugCameraService
    {
        /// <summary>
        /// Get the camera the debug panel is using.
        /// </summary>
        Camera Camera { get; }
    }
}
