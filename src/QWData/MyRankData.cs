namespace QWData
{
    /// <summary>
    /// The player's own row of a rank list.
    /// </summary>
    public class MyRankData
    {
        public uint rank;
    }
}
