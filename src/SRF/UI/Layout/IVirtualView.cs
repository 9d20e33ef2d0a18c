namespace SRF.UI.Layout
{
    /// <summary>
    /// Implemented by list rows that take a data item when reused.
    /// </summary>
    public interface IVirtualView
    {
        /// <summary>
        /// Called when the DataContext of the Control is set, or the parent container passes it's DataContext along
        /// </summary>
        void SetDataContext(object data);
    }
}
