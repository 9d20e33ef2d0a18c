/*
 * Localization contract: list and switch languages, and look up strings by id or key, either
 * directly or through a LanguageFunc callback.
 */
using UnityEngine;
using LitJson;

namespace ValbeRo {
    public interface  ILanguageManager
    {
        LanuageItem getCurLangType();
        LanuageItem[] getLanguages();
        bool switchLanguage(LanuageItem item);
        string getString(int id);
        string getString(string key);
        void setReturnType(RETURN_TYPE type = RETURN_TYPE.VALUE);

        void getString(string key, LanguageManager.LanguageFunc func);
    }

}
