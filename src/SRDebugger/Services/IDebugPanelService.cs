using System;

namespace SRDebugger.Services
{
    /// <summary>
    /// Loading is separate from showing; the panel may be loaded and hidden.
    /// </summary>
    public interface IDebugPanelService
    {
        bool IsLoaded { get; }

        bool IsVisible { get; set; }

        /// <summary>
        /// Null when no tab is active, such as before the panel loads.
        /// </summary>
        DefaultTabs? ActiveTab { get; }

        /// <summary>
        /// Called when the visibility of the debug panel changes
        /// </summary>
        event Action<IDebugPanelService, bool> VisibilityChanged;

        /// <summary>
        /// Unload the debug panel, this will release it's memory use.
        /// Call SRDebug.Instance.PromptEntry to reload panel and pop an entry prompt.
        /// </summary>
        void Unload();
    
        /// <summary>
        /// Opens a tab in the debug panel (Loads the panel if not already loaded) 
        /// </summary>
        void OpenTab(DefaultTabs tab);
    }
}
