/*
 * Base for config rows; init is empty here and is overridden to read a JSON row.
 */
using System;
using System.Collections.Generic;
using ValbeRo;
using LitJson;
namespace LanvoVex
{
    /// <summary>
    /// 字典基类 
    /// </summary>
    public class tDictBase : IDictBase
    {
        public virtual void init(LitJson.JsonData data)
        {

        }

        /// <summary>
        /// Example: "1;2;3" gives [1, 2, 3]; an empty segment, as from a trailing separator, makes
        /// int.Parse throw.
        /// </summary>
        public List<int> parseIntList(string str, char split = ';')
        {
            var addStr = str.Split(split);
            List<int> arr = new List<int>();
            foreach (var value in addStr)
            {
                arr.Add(int.Parse(value));
            }
            return arr;
        }
    }

}
