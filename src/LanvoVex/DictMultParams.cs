/*
 * Combines several field filters and matches a row only when all of them match. Callers add each
 * enum key and value pair, call init with the row type to resolve the properties, and then call
 * Equals for each row.
 */
using System;
using System.Collections.Generic;

namespace LanvoVex
{
    /// <summary>
    /// 多字典参数 
    /// </summary>
    public class DictMultParams
    {
        private List<DictParam> _paramList = new List<DictParam>();

        /// <summary>
        /// 添加新的字典参数
        /// @key key
        /// @param 检查参数
        /// </summary>
        public void addParam(Enum key, object param)
        {
            var p = new DictParam();
            p.key = GlobalTool.GetDescription(key);
            p.param = param;
            _paramList.Add(p);
        }

        /// <summary>
        /// 初始化检查参数
        /// </summary>
        public bool init<T>() where T : class, IDictBase, new()
        {
            // Stops at the first key that T lacks and returns false; later parameters are left
            // unresolved.
            int length = _paramList.Count;
            for (int i = 0; i < length; ++i)
            {
                if (!_paramList[i].init<T>())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 检查配置数据是否符合参数要求
        /// </summary>
        public bool Equals<T>(T data) where T : class, IDictBase, new()
        {
            if (data.IsNullOrDestroyed())
                return false;
            // With no parameters added, any non-null row matches.
            int length = _paramList.Count;
            for (int i = 0; i < length; ++i)
            {
                if (!_paramList[i].Equals<T>(data))
                    return false;
            }
            return true;
        }
    }

}
