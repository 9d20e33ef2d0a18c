using UnityEngine;

namespace DaldaDor
{
    /// <summary>
    /// Asks the game server for the text of the current language, for the current uin.
    /// </summary>
    public class ReqLanguage : ValbeRo.ReqmsgBase
    {
        public ReqLanguage()
        {
            FishStructs.protoLanguageRequest req = new FishStructs.protoLanguageRequest();
            req.uin = QWData.DataModule<QWData.DataUser>.instance.uin;
            req.languageId = (uint)ValbeRo.ManagerBase<ValbeRo.LanguageManager, ValbeRo.ILanguageManager>.instance.getCurLangType().type;
            msg = req;
        }
    }
}
