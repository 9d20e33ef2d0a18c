namespace QWData
{
    /// <summary>
    /// A player data module kept by DataCenter.
    /// </summary>
    public interface IDataModule
    {
        void init();
    }
}
