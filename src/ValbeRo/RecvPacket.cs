namespace ValbeRo
{
    /// <summary>
    /// One whole message cut from the stream: its protocol id and all its bytes, header included.
    /// </summary>
    public class RecvPacket
    {
        public int nMsgId;
        public byte[] data;

        public void clear()
        {
            nMsgId = 0;
            data = null;
        }
    }
}
