using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;

namespace ValbeRo
{
	/// <summary>
	/// Registry of plain objects, one per key; the key defaults to the type's short name.
	/// </summary>
	public class ObjDictMgr<T> where T : class
	{
		/// <summary>
		/// 模块
		/// </summary>
		protected Dictionary<string, T> _moduleList = new Dictionary<string, T>();
		/// <summary>
		/// clear
		/// </summary>
		public virtual void clear()
		{
			_moduleList.Clear();
		}

		/// <summary>
		/// 添加模块
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T1 addModule<T1>( string name = null ) where T1 : class, T, new()
		{
			// A live entry under the key is returned as is; a missing one, or one of another type,
			// is replaced.
			var module = getModule<T1>( name );
			if (SystemObjectEx.IsNullOrDestroyed( module ) == false)
				return module;
			var tname = getName<T1>( name );
			var instance = new T1();
			_moduleList[tname] = instance;
			return instance;
		}

		/// <summary>
		/// 获得模块
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T1 getModule<T1>( string name = null ) where T1 : class, T
		{
			var key = getName<T1>( name );

			// The as cast yields null when the key holds an object that is not a T1.
			if( _moduleList.ContainsKey( key ) == true )
			{
				return _moduleList[key] as T1;
			}

			return null as T1;
		}

		/// <summary>
		/// 移除模块
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T1 removeModule<T1>(string name = null) where T1 : class, T
		{
			var key = getName<T1>(name);

			if (_moduleList.ContainsKey(key) == true)
			{
				var ret = _moduleList[key] as T1;
				_moduleList.Remove(key);
				return ret;
			}

			return null as T1;
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string getName<T1>(string name = null) where T1 : class, T
		{
			var tname = name;

			// A null or empty name falls back to typeof(T1).Name, so same-named types in different
			// namespaces share one key.
			if (StringTools.IsNullOrEmpty(name) == true)
			{
				Type type = typeof(T1);
				tname = type.Name;
			}
			return tname;
		}

		/// <summary>
		/// 获取所有
		/// </summary>
		/// <returns></returns>
		public virtual T[] getModules()
		{
			return _moduleList.Values.ToArray();
		}
	}
}
