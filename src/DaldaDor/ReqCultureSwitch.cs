using ValbeRo;

namespace DaldaDor
{
    /// <summary>
    /// Tells the game server which language (culture) the client uses.
    /// </summary>
    public class ReqCultureSwitch : ReqmsgBase
    {
        public ReqCultureSwitch()
        {
            FishStructs.LanguageVersionRequest req = new FishStructs.LanguageVersionRequest();
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            req.language = ManagerBase<LanguageManager, ILanguageManager>.instance.getCurLangType().type;
            msg = req;
        }
    }
}
