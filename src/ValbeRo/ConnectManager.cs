/*
 * Resolves a server's host name to an IPv4 address before connecting, and handles what happens
 * after each connect, failure and disconnect. ConnectManager.Connect builds a ServInfo from config
 * and replaces any earlier lookup for that server type with a fresh GetIPMgr component. On Start
 * that component tries the Yun lookup, which is requested only for the game server, and then HTTP
 * DNS. Whichever path ends first, or the timeout checked in Update, calls finish. finish records
 * debug data, passes the ServInfo to NetManager.connect and destroys the component. Results come
 * back through ConnectSucc, ConnectFailed and Disconnect, which drive retries, notices and
 * automatic relogin.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

namespace ValbeRo
{
    /// <summary>
    /// A one-shot component: it fills in the address for one ServInfo, connects with it, then
    /// removes itself. Init must be called before Start runs, because Update does nothing while
    /// _server is null.
    /// </summary>
    public class GetIPMgr :QWMonoBehaviour
    {
        ServInfo _server = null;
        /// <summary>
        /// Limit that Update compares against GlobalTool.timeOut(_startTime); ConnectManager passes
        /// its _getIptimeOut of 5.
        /// </summary>
        float _waitTime = 0f;
        /// <summary>
        /// DateTime ticks taken in Start, so the wait is counted from the component's first frame,
        /// not from Init.
        /// </summary>
        long _startTime = 0;
        bool _useYun = false;
        bool _useHttpDns = true;

        enum ConnectType
        {
            Original = 0,
            Yun = 1,
            HttpDns = 2,
        }

        public void Init(ServInfo server, float time, bool useYun, bool useHttpDns = true)
        {
            _server = server;
            _waitTime = time;
            _useYun = useYun;
            _useHttpDns = useHttpDns;
        }
        void Start()
        {
            this._startTime = DateTime.Now.Ticks;
            // Both handlers are registered before InitYun is called, so a Yun result raised later
            // can reach this component.
            register(Event_GetIP.getYunFaild, OnYunFailed);
            register(Event_GetIP.getYunSucc, OnYunSucc);
            if(_useYun)
            {
                // When InitYun returns true, the outcome arrives later as getYunSucc or
                // getYunFaild. When it returns false, the code falls through to HTTP DNS or a
                // direct connect.
                if (YunIPManager.instance.InitYun())
                {
                    return;
                }
            }

            ConnectManager.instance.DebugInfo(this._server.nType).AddData("isUseYun", false);
            ConnectManager.instance.DebugInfo(this._server.nType).AddData("isUseHttpDns", this._useHttpDns);

            if(_useHttpDns)
            {
                InitHttpDns();
            }
            else
            {
                finish();
            }
        }


        /// <summary>
        /// A failed Yun lookup always goes on to HTTP DNS, even when _useHttpDns was false.
        /// </summary>
        private void OnYunFailed(int id, object param)
        {
            InitHttpDns();
        }


        private void OnYunSucc(int id, object param)
        {
            // Only a non-empty IPv4 string is stored as the address. Any other value still calls
            // finish, so the ServInfo is connected as configured.
            string strIp = param as string;
            if (string.IsNullOrEmpty(strIp) == false && IPV6Checker.isIPV4(strIp))
            {
                this._server.isIp = true;
                this._server.strIp = strIp;
                finish();
            }
            else
            {
                finish();
            }
        }

        public void Release()
        {
            UnityEngine.Object.Destroy(this);
        }
        void Update()
        {
            if (_server == null) return;
            // For example, with a limit of 5, once timeOut reports more than 5 and no lookup has
            // finished, finish connects with whatever the ServInfo holds at that point.
            float _waitTimer = GlobalTool.timeOut(this._startTime);
            if (_waitTimer > this._waitTime)
            {
                Debug.Log("time = " + _waitTimer);
                finish();
            }
        }

        /// <summary>
        /// Last step of every path. After Release the component is destroyed, so Update stops
        /// checking the timeout.
        /// </summary>
        void finish()
        {
            MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(this._server.nType).AddData("IsIP", this._server.isIp);
            MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(this._server.nType).AddData("ServIP", this._server.strIp);
            MonoManagerBase<ConnectManager, IConnectManager>.instance.DebugInfo(this._server.nType).AddData("ServAddr", this._server.strServer);
            MonoManagerBase<NetManager, INetManager>.instance.connect(this._server);
            Release();
        }


        /// <summary>
        /// The result handler is registered before the request. If GetDomainIp returns false, the
        /// code connects at once with the configured address.
        /// </summary>
        void InitHttpDns()
        {
            register(Event_GetIP.getHttpResult, OnHttpGetIp);
            if(!MonoManagerBase<HttpDnsManager, IHttpDnsManager>.instance.GetDomainIp(this._server.strServer))
            {
                finish();
            }
        }

        private void OnHttpGetIp(int id, object param)
        {
            HttpDnsResult result = param as HttpDnsResult;
            // Results for other domains are ignored and the handler stays registered, so a result
            // sent for a different lookup does not end this one.
            if (result == null || result.domainName != _server.strServer)
            {
                return;
            }

            // Unregistered after the first matching result, so any later results for this domain
            // are ignored.
            unRegister(Event_GetIP.getHttpResult, OnHttpGetIp);
            // The single ipAddr is tried first. If it is empty or not IPv4, the list is used
            // instead.
            if (recvIP(result.ipAddr))
            {
                return;
            }

            // With no list the method returns without connecting, and the Update timeout connects
            // later.
            if (result.ipAddrs == null)
            {
                return;
            }

            // A single entry goes through the IPv4 check. If it fails, nothing happens until the
            // timeout.
            if (result.ipAddrs.Length == 1)
            {
                recvIP(result.ipAddrs[0]);
                return;
            }

            // With two or more entries, the first one is used without the IPv4 check.
            _server.isIp = true;
            _server.strIp = result.ipAddrs[0];
            finish();
        }

        /// <summary>
        /// Returns true only when the address was accepted and finish has already started the
        /// connect.
        /// </summary>
        bool recvIP(string strIP)
        {
            if (string.IsNullOrEmpty(strIP) == false && IPV6Checker.isIPV4(strIP))
            {
                _server.isIp = true;
                _server.strIp = strIP;
                finish();
            }
            else
            {
                return false;
            }

            return true;
        }
    }

    public class ConnectManager : MonoManagerBase<ConnectManager, IConnectManager>, IConnectManager
    {
        float _getIptimeOut = 5f;
        /// <summary>
        /// Counts game-server Connect calls and also game-server successes. ConnectFailed compares
        /// it with 3.
        /// </summary>
        int _tryConnetTimes = 0;
        public bool GameServerAutoReconnect { set; get; }

        Dictionary<SEVER_TYPE, SRDebugDataGroup> _DebugDict = new Dictionary<SEVER_TYPE, SRDebugDataGroup>();
        /// <summary>
        /// Holds at most one live GetIPMgr per server type.
        /// </summary>
        Dictionary<SEVER_TYPE, GetIPMgr> _serverDict = new Dictionary<SEVER_TYPE, GetIPMgr>();

        public override void init()
        {
            this.GameServerAutoReconnect = true;

            base.init();
        }

        /// <summary>
        /// Releases the previous lookup for this type, if it is still alive, so two lookups never
        /// race to connect the same type.
        /// </summary>
        GetIPMgr GetIpMgr(SEVER_TYPE type)
        {
            if(_serverDict.ContainsKey(type))
            {
                if(!SystemObjectEx.IsNullOrDestroyed(_serverDict[type]))
                {
                    _serverDict[type].Release();
                }
                _serverDict.Remove(type);
            }
            GetIPMgr mgr = gameObject.AddComponent<GetIPMgr>();
            _serverDict[type] = mgr;
            return mgr;
        }
        /// <summary>
        /// Returns false only when the network check fails. True means a lookup has started, not
        /// that a connection exists.
        /// </summary>
        public bool Connect(SEVER_TYPE type, bool checkNetwork = true)
        {
            if(checkNetwork)
            {
                if (!CheckNetwork())
                {
                    return false;
                }
            }

            GetIPMgr mgr = GetIpMgr(type);
            ServInfo server = GetServerConfig(type);
            // The debug group is cleared on every attempt, so it shows only the current try.
            DebugInfo(type).clear();
            DebugInfo(type).AddData("Server Addr", server.strServer);
            DebugInfo(type).AddData("Server Port", server.nPort);
            // Only the game server uses the Yun lookup. The verify-code server shares its config
            // but not this path.
            if(type == SEVER_TYPE.GAME_SERVER)
            {
                _tryConnetTimes ++;
                DebugInfo(type).AddData("tryConnetTimes", _tryConnetTimes);
                mgr.Init(server, _getIptimeOut, true);
            }
            else
            {
                mgr.Init(server, _getIptimeOut, false);
            }
            
            return true;
        }

        /// <summary>
        /// A type not handled here gets a ServInfo with only nType set.
        /// </summary>
        private ServInfo GetServerConfig(SEVER_TYPE type)
        {
            ServInfo server = new ServInfo();
            server.nType = type;
            if (type == SEVER_TYPE.UPDATE_SERVER)
            {
                server.strServer = ConfigManager.instance.getString("UpdateServer", string.Empty);
                server.InitPort(ConfigManager.instance.getString("UpdateServerPorts", string.Empty), 8081);
            }
            else if (type == SEVER_TYPE.IP_SERVER)
            {
                server.strServer = ConfigManager.instance.getString("GetIPServer", string.Empty);
                server.nPort = ConfigManager.instance.getInt("GetIPServerPorts", 0);
            }
            else if (type == SEVER_TYPE.GAME_SERVER || type == SEVER_TYPE.VERIFY_CODE_SERVER)
            {
                server.strServer = ConfigManager.instance.getString("GameServer", string.Empty);
                server.InitPort(ConfigManager.instance.getString("GameServerPorts", string.Empty), 18081);
            }

            return server;
        }

        /// <summary>
        /// The game server's LogManager notice is sent before the client checks, so it is sent even
        /// when this method returns false.
        /// </summary>
        public bool Disconnect(SEVER_TYPE type)
        {
            if(type == SEVER_TYPE.GAME_SERVER)
            {
                Singleton<LogManager, ILogManager>.instance.onDisconnect(string.Empty);
            }
            NetClient client = MonoManagerBase<NetManager, INetManager>.instance.getClient(type);
            if (SystemObjectEx.IsNullOrDestroyed(client)) return false;
            if (SystemObjectEx.IsNullOrDestroyed(client.server)) return false;
            MonoManagerBase<NetManager, INetManager>.instance.DisConnect(type);
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onDisconnect(client.server);
            return true;
        }

        /// <summary>
        /// For example, after four counted game connects a failure waits for the user to press
        /// Confirm. Below that count it retries at once. A retry always reconnects GAME_SERVER,
        /// even after a verify-code failure, and onConnectFailed is reported in every case.
        /// </summary>
        public void ConnectFailed(ServInfo server)
        {
            if (server.nType == SEVER_TYPE.GAME_SERVER || server.nType == SEVER_TYPE.VERIFY_CODE_SERVER)
            {
                if (_tryConnetTimes > 3)
                {
                    MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030031), onReTry);
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171031000), string.Empty);
                }
                else
                {
                    onReTry();
                }
            }
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onConnectFailed(server);
        }

        private void onReTry()
        {
            Connect(SEVER_TYPE.GAME_SERVER);
        }

        /// <summary>
        /// The counter is incremented here too, so successes also bring the next failure closer to
        /// the confirm prompt.
        /// </summary>
        public void ConnectSucc(ServInfo server)
        {
            if(server.nType == SEVER_TYPE.GAME_SERVER)
            {
                _tryConnetTimes ++;
                EventSystem.sendEvent(Event_Login.connectSucc);
            }
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onConnect(server);
        }

        /// <summary>
        /// Only game-server disconnects are acted on. When GameServerAutoReconnect is set, a notice
        /// is shown and a relogin starts.
        /// </summary>
        public void Disconnect(ServInfo server)
        {
            if (SystemObjectEx.IsNullOrDestroyed(server))
                return;

            if (server.nType == SEVER_TYPE.GAME_SERVER)
            {
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.mgrFunc.onDisconnect(server);
                if (this.GameServerAutoReconnect)
                {
                    MessageNotify.instance.showNotify(LanguageManager.getValue(171031001), string.Empty);
                    ManagerBase<LoginManager, ILoginManager>.instance.AutoRelogin();
                }
            }
        }

     

        /// <summary>
        /// When the network is unreachable, the error scene loads and offers a relogin button. No
        /// connection is attempted.
        /// </summary>
        public bool CheckNetwork()
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.JumpErrorScene(() =>
                    {
                        MessageNotify.instance.setButton(MessageNotify.ButtonType.Confirm, LanguageManager.getValue(171030030), ManagerBase<LoginManager, ILoginManager>.instance.AutoRelogin);
                        MessageNotify.instance.showNotify(LanguageManager.getValue(171031002), string.Empty);
                    });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both clients are disconnected before the update connect starts and the update scene
        /// loads.
        /// </summary>
        public void ReStart()
        {
            Disconnect(SEVER_TYPE.UPDATE_SERVER);

            Disconnect(SEVER_TYPE.GAME_SERVER);
            MonoManagerBase<UpdateManager, IUpdateManager>.instance.connect();
            SingletonMonoBehaviorNoDestroy<MainController, IMainController>.instance.loadScene(SCENE.UPDATE);
        }

        /// <summary>
        /// Creates the group on first use, named after the server type, so callers never get null.
        /// </summary>
        public SRDebugDataGroup DebugInfo(SEVER_TYPE type)
        {
            if(!_DebugDict.ContainsKey(type))
            {
                _DebugDict[type] = new SRDebugDataGroup(type.ToString());
            }
            return _DebugDict[type];
        }

        void OnApplicationFocus(bool isFocus)
        {
            
        }
        private string _curIP;
        /// <summary>
        /// Only logs the stored _curIP together with the new address. _curIP itself is not changed.
        /// </summary>
        [Beebyte.Obfuscator.SkipRename]
        void onIPAddressChanged(string ip)
        {
            Debug.Log(_curIP + "New IP is" + ip);
        }
    }
}
