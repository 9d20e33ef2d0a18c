/*
 * Loads a table that maps recharge ids to product ids and answers lookups from it. read empties
 * the shared dictionary and refills it from a JSON resource chosen by the client's source, so
 * lookups only find entries after read has run; PaymentManger calls it during init. Lookups never
 * return null, and an unknown id gives an empty string. The int and item overloads both end in the
 * string lookup.
 */
using UnityEngine;
using ValbeRo;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
public class ProductIdMgr : Singleton<ProductIdMgr>
{
    
    
    private Dictionary<string, string> _dict = new Dictionary<string, string>();
    private string _productPath = "Json/Product";

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void init()
    {
      base.init();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void read()
    {
        instance._dict.Clear();
        instance.readAndroid();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool readAndroid()
    {
        string file = string.Format("product_{0}", ClientInfo.instance.source);
        string productPath =  PathTool.Combine(_productPath, file);

        {
            try
            {
                var asset = ResourceManager.instance.getResource<TextAsset>(productPath);
                // A missing resource returns false and leaves the dictionary empty, since read
                // cleared it first.
                if (asset == null)
                {                    
                    return false;
                }
                var data = CParseJsonData.getJsonData(asset.text);
                if (data == null)
                    return true;
                string rechargeId = null;
                string item;
                for (int i = 0; i < data.Count; i++)
                {
                    // string.Format turns a missing (null) value into an empty string, and a
                    // repeated VipRecharge_ID overwrites the earlier entry.
                    rechargeId = string.Format("{0}", data[i]["VipRecharge_ID"]);
                    item = string.Format("{0}", data[i]["item"]);                    
                    _dict[rechargeId] = item;
                }
            }
            catch (Exception e)
            {
                // Entries added before the exception stay in the dictionary.
                Debug.LogError(e.Message);
                return false;
            }

        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string getProductId(string rechargeId){
        string r = string.Empty;
        if (instance._dict.ContainsKey(rechargeId))
        {
            r = instance._dict[rechargeId];
        }
        return r;
    }
    /// <summary>
    /// 根据充值id获得商品id
    /// </summary>
    /// <param name="rechargeId"></param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string getProductId(int rechargeId)
    {
        
        // For example, 12 becomes the key "12".
        return getProductId(rechargeId.ToString());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string getProductId(QWData.VipRechargeItem item)
    {
        string r = string.Empty;
        r = getProductId(item.rechargeId);
        
        return r;
    }
}
