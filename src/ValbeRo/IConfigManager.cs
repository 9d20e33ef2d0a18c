/*
 * Client configuration contract: a mode that selects which JSON config resource to read, and a
 * typed key-value store with defaults and write-back.
 */
using ValbeRo;
using LanvoVex;

namespace ValbeRo
{
    /// <summary>
    /// Each mode carries its JSON resource path in a Description attribute. Formal is 0, so an
    /// unset mode picks the formal path.
    /// </summary>
    [Beebyte.Obfuscator.SkipRename]
    public enum ConfigMode
    {
        [System.ComponentModel.Description("Json/ClientConfig/tDictClientConfig")]
        Formal = 0,
        [System.ComponentModel.Description("Json/ClientConfig/tDictClientConfig_QA")]
        QA,
        [System.ComponentModel.Description("Json/ClientConfig/tDictClientConfig_Dev")]
        Develop,
    }

    public enum ConfigReadType
    {
        Json = 0,
        TypeSdk,
    }

    public interface IConfigManager
    { 
        bool ReadJsonConfig();

        ConfigMode ConfigMode
        {
            set;
            get;
        }

        void WriteConfig();

        void clearValue(string key);
        string getString(string key, string defaultValue = "");
        int getInt(string key, int defaultValue = 0);
        bool getBool(string key, bool defaultValue = false);
        /// <summary>
        /// Unlike the other getters, getFloat and getValue give defaultValue no default, so callers
        /// must pass one.
        /// </summary>
        float getFloat(string key, float defaultValue);
        object getValue(string key, object defaultValue);
        void setValue(string key, object value);
    }
}
