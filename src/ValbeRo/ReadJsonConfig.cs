/*
 * Loads a JSON text asset by resource name and copies its entries into ConfigManager. Each
 * top-level property must hold exactly one element; that element's string form is stored under the
 * property name, so {"port":["8080"]} stores "8080" under "port". Properties with any other count
 * are skipped. The resource is unloaded once loadFile returns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using System.Runtime.CompilerServices;


using DictStringString = System.Collections.Generic.Dictionary<string, string>;

namespace ValbeRo
{
    public class ReadJsonConfig
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool readConfig(string configFile)
        {
            // A null name returns false before any resource lookup.
            if (SystemObjectEx.IsNullOrDestroyed( configFile))
            {
                return false;
            }

            TextAsset fileText = ManagerBase<ResourceManager, IResourceManager>.instance.getResource<TextAsset>(configFile);
            if (null == fileText)
            {
                return false;
            }

            //加载文件
            bool result = loadFile(fileText);
            // Unloading happens on both the true and the false result of loadFile.
            ManagerBase<ResourceManager, IResourceManager>.instance.unloadResource(configFile);
            return result;
        }
            
        //加载json文件
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool loadFile(TextAsset fileText)
        {
            if (null == fileText)
            {
                return false;
            }
            JsonData json = JsonMapper.ToObject(fileText.text);
            IDictionary<string, JsonData> dict =  json.Inst_Object;
            
            foreach (var item in dict)
            {
                JsonData ss = item.Value;
                int count = ss.Count;
                //保证只有一项
                if (count == 1)
                {
                    ManagerBase<ConfigManager, IConfigManager>.instance.setValue(item.Key, ss[0].ToString());
                }
            }
            // The parsed tree is emptied only after all values are stored as strings.
            json.Clear();
            return true;
        }
        
    }
}
