public partial interface ISharpTimeGiftManager
{
    /// <summary>
    /// IsInit is read-only through this interface.
    /// </summary>
    bool IsInit { get; }
    void InitData();
    void SendSharpTimeGiftStatusReq();
    void SetCurGiftStatus(int key, int status);
    void SendReceiveSharpTimeGift();
}
