/*
 * Holds the current ad's url, content text and target type as a shared data module. init resets
 * all three to empty and Unkown.
 */
using LitJson;
using UnityEngine;

namespace QWData
{
    public class DataAdNotify : DataModule<DataAdNotify>
    {
        public string url;
        public string content;
        public AdNotifyType type;
        public DataAdNotify()
        {
        }

        public override void init()
        {
            base.init();
            url = string.Empty;
            content = string.Empty;
            type = AdNotifyType.Unkown;
        }
    }
}
