/*
 * Maps error codes to display text, grouped by ErrorGroup. addMsg fills groups that are created on
 * demand, and getErrMsg reads them back, falling back to localized text when a code is unknown.
 */
using System.Collections.Generic;
using ValbeRo;
using UnityEngine;
namespace ValbeRo
{
    /// <summary>
    /// 错误码管理器接口
    /// </summary>
    public partial interface IErrorCodeManager
    {
    }
    /// <summary>
    /// 错误码管理器
    /// </summary>
    [AddComponentMenu("Lib/ErrorCode")]
    public class ErrorCodeManager : ManagerBase<ErrorCodeManager, IErrorCodeManager>, IErrorCodeManager
    {

        private Dictionary<ErrorGroup, Dictionary<int, string>> _dictErrcode = new Dictionary<ErrorGroup, Dictionary<int, string>>();


        /// <summary>
        /// 获取错误码对应文本
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="group">错误分组</param>
        /// <returns>错误对应文本</returns>
        public string getErrMsg(int code, ErrorGroup group = ErrorGroup.Global)
        {
            // A known group with an unknown code yields the localized unknown-code template with
            // the code formatted into it, for example 42; a group that has never been added yields
            // an empty string.
            if (_dictErrcode.ContainsKey(group))
            {
                Dictionary<int, string> pair = _dictErrcode[group];
                if (pair.ContainsKey(code))
                {
                    return pair[code];
                }

                return string.Format(LanguageManager.getValue("##Unkown##Code:{0}"), code);
            }

            return string.Empty;
        }

        /// <summary>
        /// 增加错误分组信息
        /// </summary>
        /// <param name="code">错误码</param>
        /// <param name="msg">文本</param>
        /// <param name="group">错误分组</param>
        public void addMsg(int code, string msg, ErrorGroup group = ErrorGroup.Global)
        {
            // Adding the same code twice in one group overwrites the earlier text.
            Dictionary<int, string> pair = getGroup(group);
            pair[code] = msg;
        }

        /// <summary>
        /// 获取分组数据
        /// </summary>
        /// <param name="group">错误分组</param>
        /// <returns>分组数据</returns>
        private Dictionary<int, string> getGroup(ErrorGroup group = ErrorGroup.Global)
        {
            // Creates the group's dictionary on first use, so addMsg never finds it missing.
            if (!_dictErrcode.ContainsKey(group))
            {
                _dictErrcode[group] = new Dictionary<int, string>();
            }
            return _dictErrcode[group];
        }

        /// <summary>
        /// Does nothing; the table starts empty and is filled only through addMsg.
        /// </summary>
        public override void init()
        {

        }
    }
}
