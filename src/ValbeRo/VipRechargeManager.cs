/*
 * Fetches VIP recharge item lists for each recharge type over HTTP and keeps them in memory. It
 * also caches the raw response on disk, with its md5 stored in settings under a per-user, per-type
 * key. Each request sends the known md5. If the reply has an itemlist key whose value comes back
 * null, the list is parsed from the cached file instead. Lists are sorted by price for the novice
 * package and by position for every other type. init must run first so the cache directory exists;
 * login drops the lists in memory but keeps the md5 values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using LitJson;
using QWData;

/// <summary>
/// QQ堂VIP充值VIP数据管理类
/// </summary>
    
namespace ValbeRo
{
    public class VipRechargeManager : ManagerBase<VipRechargeManager, IVipRechargeManager>, IVipRechargeManager
    {
        string _cachePath;
        /// <summary>
        /// Filled only from a non-empty parse or from the cache file; its keys are what
        /// HasServerData and the cached branch of ReqVipRechargeItems test.
        /// </summary>
        Dictionary<VipRechargeType, List<VipRechargeItem>> _rechargeItemsDict = new Dictionary<VipRechargeType, List<VipRechargeItem>>();//服务器获取的数据
        /// <summary>
        /// An empty string here means no usable cached list, so the next request sends an empty
        /// md5.
        /// </summary>
        Dictionary<VipRechargeType, string> _md5Dict = new Dictionary<VipRechargeType, string>();//Md5缓存
        public override void clear()
        {
            // Only the lists are dropped; the md5 values stay, so a later request still sends the
            // previous md5.
            _rechargeItemsDict.Clear();
        }

        public override void init()
        {
            base.init();
            // SaveFile and GetCacheFilePath rely on this directory, which is created here if it is
            // missing.
            _cachePath = string.Format("{0}/cdncache/", Application.persistentDataPath);
            if (!Directory.Exists(_cachePath))
            {
                Directory.CreateDirectory(_cachePath);
            }
        }

        public override void onLogin()
        {
            base.onLogin();

            // Clearing on login stops lists fetched for the previous uin from being returned from
            // memory.
            clear();
        }

        public bool HasServerData(VipRechargeType type)
        {
            return this._rechargeItemsDict.ContainsKey(type);
        }

        /// <summary>
        /// Searches each type's list in turn and keeps the first item whose rechargeId matches;
        /// later lists are walked but not searched. Returns null when nothing matches.
        /// </summary>
        public VipRechargeItem getVipRechargeItem(int id)
        {
            VipRechargeItem items = null;
            foreach (var listItems in _rechargeItemsDict)
            {
                if (items == null)
                {
                    items = listItems.Value.Find(x => id == x.rechargeId);
                }
            }

            return items;
        }

        /// <summary>
        /// With useCache and a list already in memory, the callback runs at once. Otherwise an HTTP
        /// GET with a 10 second timeout is issued, and its result goes through
        /// OnReqVipRechargeItemsCallback.
        /// </summary>
        public void ReqVipRechargeItems(VipRechargeType type,bool useCache, OnVipRechargeItemsGotten gottonCallback)
        {
            if(useCache && _rechargeItemsDict.ContainsKey(type))
            {
                if (!gottonCallback.IsNullOrDestroyed())
                    gottonCallback(_rechargeItemsDict[type]);
                return;
            }

            string url = GetVipRechargeItemsUrl(type);
            int reqHttpGetResult = MonoManagerBase<HttpClientManager, IHttpClientManager>.instance.reqHttpGet(url, 10.0f, (ret, returnMsg) =>
            {
                this.OnReqVipRechargeItemsCallback(ret, returnMsg, type,useCache, gottonCallback);
            });
            
            // Zero means the request was started and the lambda will deliver the result later; any
            // other value means it never started, so the caller gets null at once.
            if(reqHttpGetResult == 0)
            {
                return;
            }

            if (!gottonCallback.IsNullOrDestroyed())
                gottonCallback(null);
        }

        void OnReqVipRechargeItemsCallback(HttpResult ret, string result, VipRechargeType type,bool useCache, OnVipRechargeItemsGotten gottonCallback)
        {
            bool needLoadLocalData = false;
            string md5 = string.Empty;

            List<VipRechargeItem> list = null;
            JsonData jsonData;
            JsonData arrayItems = null;
            string rebate = string.Empty;

            // A failed or empty reply leaves list null, which falls through to clearing the md5
            // and passing null to the callback.
            if (ret == HttpResult.Succ && !StringTools.IsNullOrEmpty(result))
            {
                jsonData = jsonData = CParseJsonData.ToJsonData(result);
                if(!jsonData.IsNullOrDestroyed() && CParseJsonData.Contains(jsonData, "itemlist"))
                {
                    arrayItems = CParseJsonData.GetJsonData(jsonData, "itemlist");
                    md5 = CParseJsonData.GetString(jsonData,"md5");

                    if(type == VipRechargeType.NovicePackage)
                    {
                        rebate = CParseJsonData.GetString(jsonData, "discount");
                    }

                    // An itemlist key that is present but yields null hands the work to
                    // ReadLoaclData, and the reply itself is not parsed further.
                    if (arrayItems.IsNullOrDestroyed())
                    {
                        needLoadLocalData = true;
                    }
                    else
                    {
                        list = AnalyticVipRechargeItem(arrayItems, rebate);

                        if(type== VipRechargeType.NovicePackage)
                        {
                            //新手礼包按照优惠价格排序
                            list.Sort(QWData.VipRechargeItem.SortByPrice);
                        }
                        else
                        {
                            //其他充值排序
                            list.Sort(QWData.VipRechargeItem.SortByPos);
                        }
                    }
                }
            }

            if (needLoadLocalData)
            {
                ReadLoaclData(type, gottonCallback);
                return;
            }

            // Only a non-empty list is kept. The md5 is persisted only when useCache is set and
            // the raw reply was written to disk, so a stored md5 is never written here without its
            // file.
            if (!list.IsNullOrDestroyed() && list.Count > 0)
            {
                _rechargeItemsDict[type] = list;
                _md5Dict[type] = md5;

                if (useCache && SaveFile(result, type))
                    SaveMd5(type, md5);
            }
            else
            {
                // Clearing the md5 makes the next request go out with an empty md5.
                _md5Dict[type] = string.Empty;
            }
            
            // The callback gets null when the reply failed or lacked itemlist, and an empty list
            // when the array held no valid items.
            if (gottonCallback != null)
                gottonCallback(list);

            return;
        }

        /// <summary>
        /// 读取本地数据
        /// </summary>
        /// <param name="type"></param>
        private void ReadLoaclData(VipRechargeType type, OnVipRechargeItemsGotten gottonCallback)
        {
            string filePath = GetCacheFilePath(type);
            string locaFile = "file:///" + filePath;
            ManagerBase<CdnFileManager, ICdnFileManager>.instance.DownloadFile(locaFile, false, (result, file) =>
               {
                   List<VipRechargeItem> list = null;
                   if (result == HttpResult.Succ)
                   {
                       HttpTxt httpTxt = (HttpTxt)file;
                       JsonData content = CParseJsonData.ToJsonData(httpTxt.strContent);
                       if (!content.IsNullOrDestroyed())
                       {
                           string rebate = string.Empty;
                           JsonData itemLists = null;
                           if (type == VipRechargeType.NovicePackage)
                           {
                               rebate = CParseJsonData.GetString(content, "discount");
                           }

                           if (CParseJsonData.Contains(content, "itemlist"))
                           {
                               itemLists = CParseJsonData.GetJsonData(content, "itemlist");

                               list = AnalyticVipRechargeItem(itemLists,rebate);

                               if (type == VipRechargeType.NovicePackage)
                               {
                                   //新手礼包按照优惠价格排序
                                   list.Sort(QWData.VipRechargeItem.SortByPrice);
                               }
                               else
                               {
                                   //其他充值排序
                                   list.Sort(QWData.VipRechargeItem.SortByPos);
                               }

                               _rechargeItemsDict[type] = list;
                           }
                       }
                   }

                   // When the cache yields nothing, the md5 is emptied both in memory and in
                   // settings, so the next request sends an empty md5 and no longer points at an
                   // unusable file.
                   if (list == null || list.Count <= 0)
                   {
                       _md5Dict[type] = string.Empty;
                       SaveMd5(type, string.Empty);
                   }

                   if (gottonCallback != null)
                       gottonCallback(list);
               });
        }

        /// <summary>
        /// Builds an item from each array element with CreateItem, skips elements that give null,
        /// and stamps every kept item with the same rebate string. Null or non-array input gives an
        /// empty list, never null.
        /// </summary>
        List<VipRechargeItem> AnalyticVipRechargeItem(LitJson.JsonData jsonArray,string rebate)
        {
            List<VipRechargeItem> searchList = new List<VipRechargeItem>();
            if (!jsonArray.IsNullOrDestroyed() && jsonArray.IsArray)
            {
                for (int i = 0; i < jsonArray.Count; i++)
                {
                    VipRechargeItem item = VipRechargeItem.CreateItem(jsonArray[i]);
                    if (!item.IsNullOrDestroyed())
                    {
                        item.rebate = rebate;
                        searchList.Add(item);
                    }
                }
            }

            return searchList;
        }
 
       
        /// <summary>
        /// Overwrites the cache file with the raw response text. Any exception is logged and
        /// returns false, which makes the caller skip saving the md5.
        /// </summary>
        private bool SaveFile(string content, VipRechargeType type)
        {
            bool result = true;
            StreamWriter sw;
            try
            {
                string file = GetCacheFilePath(type);
                sw = new StreamWriter(file, false);
                sw.Write(content);
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
                result = false;
                Debug.LogError(ex.Message);
            }
            return result;
        }

        string GetVipRechargeItemsUrl(VipRechargeType type)
        {
            string url = string.Empty;

            HttpGetMode clienturl = new HttpGetMode(ManagerBase<URLManager, IURLManager>.instance.GetRechargeItemListUrl(), string.Empty);
            clienturl.AddCommonParam();

            // The md5 comes from GetMd5 and is empty when no valid cache is known; item_type is
            // the enum's integer value.
            clienturl.AddParam("md5", this.GetMd5(type));
            clienturl.AddParam("item_type", ((int)type).ToString());

            url = clienturl.GetUrl(true);
            return url;
        }

        string GetCacheFilePath(VipRechargeType type)
        {
            // Names the file from the user's uin and the type's integer; for example, uin 12345
            // and type 2 give recharge_12345_2 inside cdncache.
            string fileName = string.Format("recharge_{0}_{1}", DataModule<DataUser>.instance.uin, ((int)type));
            string file = PathTool.Combine(_cachePath, fileName);
            return file;
        }

        /// <summary>
        /// The first call for a type reads the md5 from settings and stores it in memory, empty
        /// results included; later calls return the value in memory.
        /// </summary>
        string GetMd5(VipRechargeType type)
        {
            string result = string.Empty;
            if (!_md5Dict.ContainsKey(type))
            {
                result = GetLocalMd5(type);
                _md5Dict[type] = result;
            }
            else
            {
                result = _md5Dict[type];
            }

            return result;
        }

        string GetLocalMd5(VipRechargeType type)
        {
            string md5 = string.Empty;
            // The key format must match the one in SaveMd5, or the stored md5 would never be read
            // back.
            string key = string.Format("Recharge_Md5_{0}_{1}", DataModule<DataUser>.instance.uin, (int)type);

            md5 = SettingTool.readString(key, string.Empty);

            if(StringTools.IsNullOrEmpty(md5))
            {
                return md5;
            }
            string file = GetCacheFilePath(type);
            // A stored md5 with no cache file is replaced by an empty one, because a reply with a
            // null itemlist would otherwise fall back to a file that is not there.
            if(!File.Exists(file))
            {
                md5 = string.Empty;
                SaveMd5(type, md5);
            }

            return md5;
        }

        void SaveMd5(VipRechargeType type, string md5)
        {
            string key = string.Format("Recharge_Md5_{0}_{1}", DataModule<DataUser>.instance.uin,(int)type);
            SettingTool.save(key, md5);
        }
    }

  
}
