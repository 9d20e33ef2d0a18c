/*
 * Loads localized text for the client and answers lookups by numeric key. init reads the saved
 * language type and parses the language list from resources. It then picks the matching entry, or
 * the first one, and switchLanguage loads that language's file into an int-to-string table.
 * getString and the static getValue overloads read from that table. A second path resolves keys
 * from the server: getString with a callback queues the callback per key and sends a request
 * through ReqLanguageString. onRecvLanguageString then runs and drops the queued callbacks and
 * caches the reply in stringDict.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using MiniJSON;
using QWData;
using ValbeRo;
using DaldaDor;
using Enum = System.Enum;

namespace ValbeRo
{
    public class LanguageManager : ManagerBase<LanguageManager, ILanguageManager>, ILanguageManager
    {
        /// <summary>
        /// Callback for server-resolved strings; it receives the translated text.
        /// </summary>
        public delegate void LanguageFunc(string value);

        private List<LanuageItem> _languageList = new List<LanuageItem>();
        /// <summary>
        /// Maps numeric keys to text in the current language; it is emptied and rebuilt on every
        /// switchLanguage.
        /// </summary>
        private Dictionary<int, string> _dictLang = new Dictionary<int, string>();
        /// <summary>
        /// Chooses what getString(int) returns: the text (VALUE), an empty string (EMPTY), or
        /// otherwise the key's own digits.
        /// </summary>
        private RETURN_TYPE _type;
        /// <summary>
        /// Starts as an empty item so readType can fill in the saved type before the list is
        /// loaded.
        /// </summary>
        private LanuageItem _curType = new LanuageItem();

        // The language list and the language files sit in Resources/Json/Language.
        private string _languagePath = "Json/Language";
        private string _languageListFile = "LanguageList";

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void setReturnType(RETURN_TYPE type = RETURN_TYPE.VALUE)
        {
            _type = type;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LanuageItem[] getLanguages()
        {
            return _languageList.ToArray();
        }

        public override void clear()
        {
            _dictLang.Clear();
        }

        public override void init()
        {
            setReturnType();
            _curType.readType();

            if (initLanguageList() && _languageList.Count > 0)
            {
                // -1 is readType's value when no language was saved, so the first listed language
                // is used.
                if (_curType.type == -1)
                {
                    _curType = _languageList[0];
                }
                //切换当前语言
                switchLanguage(_curType);

                // Registered only when the list loaded, so server replies reach this manager only
                // in that case.
                EventSystem.register(Event_Commen.recvLanguageString, onRecvLanguageString);
            }
            else
            {
                QWDebug.AddError("init languageList Failed");
            }
        }

        public string getString(string key)
        {
            int id;
            // Non-numeric keys such as "abc" return an empty string without any lookup.
            if (!int.TryParse(key, out id))
            {
                return string.Empty;
            }

            return getString(id);
        }

        public string getString(int key)
        {
            if (_type == RETURN_TYPE.VALUE)
            {
                // A missing key, e.g. 1001, logs a warning and returns "1001", so gaps show on
                // screen instead of failing.
                if (_dictLang.ContainsKey(key))
                {
                    return _dictLang[key];
                }
                else
                {
                    Debug.LogWarning("cant find Language key:" + key);
                    return key.ToString();
                }
            }
            else if (_type == RETURN_TYPE.EMPTY)
            {
                return string.Empty;
            }

            return key.ToString();
        }

        public LanuageItem getCurLangType()
        {
            return _curType;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool initLanguageList()
        {
            string languageListFile = PathTool.Combine(new string[] { _languagePath, _languageListFile });
            try
            {
                _languageList.Clear();
                // A missing asset (json.text on null) or malformed JSON throws; the catch logs it
                // and the method returns false.
                TextAsset json = ResourceManager.instance.getResource<TextAsset>(languageListFile);

                JsonData jsndata = CParseJsonData.getJsonData(json.text);
                for (int i = 0; i < jsndata.Count; ++i)
                {
                    JsonData item = jsndata[i];
                    LanuageItem t = new LanuageItem();
                    CParseJsonData.getJsonData(item, "type", out t.type);
                    CParseJsonData.getJsonData(item, "name", out t.name);
                    CParseJsonData.getJsonData(item, "filename", out t.filename);
                    _languageList.Add(t);
                    // Swaps the placeholder from readType for the listed entry with the same type,
                    // which supplies its name and filename.
                    if (_curType.type == t.type)
                    {
                        _curType = t;
                    }
                }

                jsndata.Clear();
                return true;
            }
            catch (Exception e)
            {
                QWDebug.AddError("initLanguageList Exception: " + e.Message);
            }
            finally
            {
                // Runs on success and on failure, so the list asset is always released.
                ResourceManager.instance.unloadResource(languageListFile);
            }

            return false;
        }

        public bool switchLanguage(LanuageItem item)
        {
            if (item != null)
            {
                // The choice is saved and the table cleared before loading. If the file is
                // missing, false comes back with the new language saved and the table left empty.
                item.save();
                _curType = item;
                _dictLang.Clear();
                string languageFile = PathTool.Combine(new string[] { _languagePath, item.filename });
                TextAsset json = ResourceManager.instance.getResource<TextAsset>(languageFile);
                if (json == null)
                {
                    return false;
                }

                // Each entry is read as a pair: element 0 is the key, element 1 the text, e.g.
                // ["1001", "Start"].
                JsonData t = JsonMapper.ToObject(json.text);
                for (int i = 0; i < t.Count; ++i)
                    addItem(t[i][0].ToString(), t[i][1].ToString());
                t.Clear();
                ResourceManager.instance.unloadResource(languageFile);
                return true;
            }

            return false;
        }

        void addItem(string key, string value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            // Trimming lets " 42 " parse as 42; keys that still fail to parse are skipped without
            // a warning.
            key = key.Trim();
            int id;
            if (!int.TryParse(key, out id))
            {
                return;
            }

            // A duplicate key is overwritten by the later value; the warning appears only when
            // debugging is enabled.
            if (_dictLang.ContainsKey(id) && Singleton<ClientInfo>.instance.enableDebug)
            {
                Debug.LogWarning(String.Format("language key {0} already exists!", key));
            }

            _dictLang[id] = value;
        }

        public static string getValue(int key)
        {
            return ManagerBase<LanguageManager, ILanguageManager>.instance.getString(key);
        }

        public static string getValue(string key)
        {
            return ManagerBase<LanguageManager, ILanguageManager>.instance.getString(key);
        }

        #region URL 解析翻译

        /// <summary>
        /// stringDict caches server-resolved text by key; stringFuncDict holds the callbacks still
        /// waiting for each key.
        /// </summary>
        private Dictionary<string, string> stringDict = new Dictionary<string, string>();
        private Dictionary<string, LanguageFunc> stringFuncDict = new Dictionary<string, LanguageFunc>();

        //透过值查找Key
        public string GetKey(string value)
        {
            // Linear scan that returns the first key whose cached value equals the argument, or
            // null if none does.
            string aKey = null;
            foreach (var item in stringDict)
            {
                if (item.Value.Equals(value))
                {
                    aKey = item.Key;
                    break;
                }
            }

            return aKey;
        }

        public static void getValue(string key, LanguageFunc func)
        {
            ManagerBase<LanguageManager, ILanguageManager>.instance.getString(key, func);
        }

        public static void getValue(int key, LanguageFunc func)
        {
            // The int is turned into text so that both overloads share the same cache and
            // pending-callback keys.
            ManagerBase<LanguageManager, ILanguageManager>.instance.getString(key.ToString(), func);
        }

        public void getString(string key, LanguageFunc func)
        {
            uint LanId = 0;
            // Cached keys are answered at once. Uncached numeric keys queue the callback and send
            // a request. Uncached non-numeric keys do nothing, so their callback never runs.
            if (!stringDict.ContainsKey(key))
            {
                if (uint.TryParse(key, out LanId))
                {
                    if (stringFuncDict.ContainsKey(key))
                    {
                        // Multicast combine: every caller waiting on the same key gets the reply.
                        // A request is still sent on each call, even when one is already pending.
                        stringFuncDict[key] += func;
                    }
                    else
                    {
                        stringFuncDict[key] = func;
                    }
                    ReqLanguageString.sendReq(LanId);
                }
            }
            else if (func != null)
            {
                func(stringDict[key]);
            }
        }

        void onRecvLanguageString(int id, object param)
        {
            string key;
            string value;
            LanguageFunc langFunc;
            FishStructs.protoLanguageRespone rsp = param as FishStructs.protoLanguageRespone;
            // Keys match only in plain decimal form: a request made with "007" is sent as 7, and
            // its reply arrives under "7".
            key = rsp.languageId.ToString();
            value = rsp.value;
            if (stringFuncDict.ContainsKey(key))
            {
                langFunc = stringFuncDict[key];
                if (langFunc != null)
                {
                    langFunc(value);
                }
                // Removed after running, so each queued callback fires once.
                stringFuncDict.Remove(key);
            }

            // Cached even when no callback was waiting, so later lookups for this key skip the
            // server.
            stringDict[key] = value;
        }
        #endregion URL 解析翻译
    }
}
