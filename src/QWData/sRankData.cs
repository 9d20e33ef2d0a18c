namespace QWData
{
    /// <summary>
    /// One row of a rank list.
    /// </summary>
    public class sRankData
    {
        public uint rank;
    }
}
