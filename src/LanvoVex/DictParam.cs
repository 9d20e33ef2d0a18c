/*
 * Matches one property of a config row against a value. init looks up the property named by key on
 * T and converts param to that property's type; Equals reads the property from a row and compares
 * the two.
 */
using System;
using System.Reflection;
using ValbeRo;
namespace LanvoVex
{
    /// <summary>
    /// 字典参数
    /// </summary>
    public class DictParam
    {
        public string key = null;
        public object param = null;

        public PropertyInfo property = null;
        public object destParam = null;

        /// <summary>
        /// 初始化检查参数 
        /// </summary>
        public bool init<T>() where T : class, IDictBase, new()
        {
            Type type = typeof(T);
            property = type.GetProperty(key);
            if (property.IsNullOrDestroyed())
                return false;
            // Only float, int and string are converted; for other types param is kept as given, so
            // its boxed type must already match exactly.
            destParam = getDestParam(property.PropertyType, param);
            return true;
        }

        private object getDestParam(Type type, object param)
        {
            object dest = null;
            if (type == typeof(float))
            {
                dest = Convert.ToSingle(param);
            }
            else if (type == typeof(int))
            {
                dest = Convert.ToInt32(param);
            }
            else if (type == typeof(string))
            {
                dest = Convert.ToString(param);
            }
            else
            {
                dest = param;
            }
            return dest;
        }

        /// <summary>
        /// 检查配置数据是否符合参数要求
        /// </summary>
        /// <param name="data">配置数据</param>
        public bool Equals<T>(T data) where T : class, IDictBase, new()
        {
            if (data.IsNullOrDestroyed())
                return false;
            // init must have succeeded first, since property is otherwise null. Object.Equals on
            // boxed values also compares types: a uint property holding 5 does not equal an int 5.
            object value = property.GetValue(data, null);
            if (value.IsNullOrDestroyed())
                return false;
            return value.Equals(destParam);
        }
    }

}
