using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;
using UnityEngine;

namespace ValbeRo
{
    /// <summary>
    /// Registry of components, keyed by name, that it adds to GameObjects and destroys on removal.
    /// </summary>
    public class MonoObjMgr
    {
		/// <summary>
		/// 模块
		/// </summary>
		protected Dictionary<string, MonoBehaviour> _moduleList = new Dictionary<string, MonoBehaviour>();
		/// <summary>
		/// 挂载点
		/// </summary>
		protected GameObject _root;
		/// <summary>
		/// clear
		/// </summary>
		public virtual void clear()
		{
			foreach( var item in _moduleList )
			{
				// With no _root set, entries are only dropped from the map and the components are
				// left alive.
				if( _root != null ) 
				{
					UnityEngine.Object.Destroy( item.Value );
				}
			}
			_moduleList.Clear();
		}

		/// <summary>
		/// 添加模块
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T addModule<T>( string name = null ) where T : MonoBehaviour
		{
			var module = getModule<T>( name );
			if( SystemObjectEx.IsNullOrDestroyed( module ) == false ) 
				return module;
			// Without a _root this overload adds nothing and returns null.
			if( _root == null ) 
				return null;
			var tname = getName<T>( name );
			var t1 = _root.AddComponent<T>(); 
			_moduleList[tname] = t1;
			return t1;
		}

		/// <summary>
		/// 添加模块
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="root"></param>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T addModule<T>( GameObject root, string name = null ) where T : MonoBehaviour
		{
			// Registered in this manager even though it sits on a GameObject other than _root.
			var tname = getName<T>( name );
			var module = getModule<T>( name );

			if( SystemObjectEx.IsNullOrDestroyed( module ) == false ) 
				return module;
			if( root == null )
				return null;

			var t1 = root.AddComponent<T>(); 
			_moduleList[tname] = t1;
			return t1;
		}

		/// <summary>
		/// 获取所有
		/// </summary>
		/// <returns></returns>
		public virtual MonoBehaviour[] getModules()
		{
			return _moduleList.Values.ToArray();
		}

		/// <summary>
		/// 获得模块
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual T getModule<T>( string name = null ) where T : MonoBehaviour
		{
			var tname = getName<T>( name );
			
			if( _moduleList.ContainsKey( tname ) == true )
			{
				return _moduleList[tname] as T;
			}

			return null as T;
		}

		/// <summary>
		/// 移除模块
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public virtual void removeModule<T>( string name = null ) where T : MonoBehaviour
		{
			var tname = getName<T>( name );
			if( _moduleList.ContainsKey( tname ) == true )
			{
				// Destroy is deferred to the end of the frame and the entry stays in the map;
				// addModule's destroyed check lets a later call replace it.
				UnityEngine.Object.Destroy( _moduleList[tname] );
			}
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="name"></param>
		/// <returns></returns>
		public static string getName<T>( string name = null ) where T : MonoBehaviour
		{
			var tname = name;

			if( StringTools.IsNullOrEmpty( name ) == true ) 
			{
				Type type = typeof(T);
				tname = type.Name;
			}

			return tname;
		}
	}
}
