/*
 * Gives the rest of the code its configuration values and controls when they are loaded. One
 * ConfigData instance holds the values, and the lower-case accessor methods forward to it.
 * ReadJsonConfig empties that data and, only for the Json read type, reads the resource named by
 * the current mode's description; the reader pushes each entry back through setValue. Assigning a
 * different ConfigMode disconnects both servers, reloads the data and goes back to the LOGO scene.
 * When ClientInfo reports isTypesdk, neither loading nor switching does anything.
 */
using System.Runtime.CompilerServices;
using System.Text;
using ValbeRo;
using UnityEngine;

namespace ValbeRo
{
    /// <summary>
    /// config管理
    /// </summary>
    public class ConfigManager : ManagerBase<ConfigManager, IConfigManager>, IConfigManager
    {
        /// <summary>
        /// Private store behind every accessor below; it is filled through setValue while a config
        /// file is read.
        /// </summary>
        private ConfigData _configData = new ConfigData();
        private ConfigMode  _configMode;
        private ConfigReadType _configReadType;

        [MethodImpl( MethodImplOptions.NoInlining )]
        public override void init()
        {
            // The field is written directly rather than through the property, so init does not run
            // SwitchMode with its disconnects, reload and scene change.
            _configMode = ConfigMode.Formal;
            base.init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteConfig()
        {
            _configData.WriteDebug( "ConfigData" );
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        public bool ReadJsonConfig()
        {
            // This returns true without clearing, so any values already stored stay in place.
            if( Singleton<ClientInfo>.instance.isTypesdk )
                return true;

            //根据ConfigMode读取配置
            _configData.Clear();
            UnityEngine.Debug.Log( string.Format( "configMode: {0}", _configMode  ) );
            UnityEngine.Debug.Log( string.Format( "configReadType {0}", _configReadType ) );

            // The data is already cleared at this point, so any read type other than Json, or a
            // failed read, leaves the store empty and returns false.
            if( _configReadType == ConfigReadType.Json )
            {
                ReadJsonConfig reader = new ReadJsonConfig();
                // The mode's description serves as the resource name; readConfig stores each entry
                // through ConfigManager's setValue.
                if( reader.readConfig( GlobalTool.GetDescription( _configMode ) ) )
                {
                    // The SDK manager is told only after a successful read.
                    MonoManagerBase<SdkManager, ISdkManager>.instance.ReadConfigSucc();
                    return true;
                }
            }

            return false;
        }

        public ConfigMode ConfigMode
        {
            [MethodImpl( MethodImplOptions.NoInlining )]
            get
            {
                return _configMode;
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            set
            {
                // Assigning the current mode again returns here, so it triggers no disconnect or
                // reload.
                if( _configMode == value )
                    return;

                _configMode = value;
                SwitchMode();
            }
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        private void SwitchMode()
        {
            // For isTypesdk clients the new mode is stored but nothing is reloaded.
            if( Singleton<ClientInfo>.instance.isTypesdk )
                return;
            
            //重写加载
            MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect( SEVER_TYPE.UPDATE_SERVER );
            MonoManagerBase<ConnectManager, IConnectManager>.instance.Disconnect( SEVER_TYPE.GAME_SERVER );
            // The steps run in order: drop the update and game server connections, reload values
            // for the new mode, then restart from the LOGO scene.
            this.ReadJsonConfig();
            MainController.instance.loadScene( SCENE.LOGO );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void clearValue(string key)
        {
            _configData.ClearValue(key);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getString(string key, string defaultValue = "")
		{
			return _configData.GetString(key, defaultValue);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int getInt(string key, int defaultValue = 0)
        {
            return _configData.GetInt(key, defaultValue);
        }
            
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float getFloat(string key, float defaultValue)
        {
            return _configData.GetFloat(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool getBool(string key, bool defaultValue = false)
        {
            return _configData.GetBool(key, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object getValue(string key, object defaultValue)
        {
            // This returns the raw stored object; entries loaded from JSON are strings, so callers
            // must convert them.
            return _configData.GetValue( key, defaultValue );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setValue(string key, object strValue)
        {
            _configData.SetValue(key, strValue);
        }
    }
}
