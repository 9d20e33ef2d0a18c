/*
 * Default ISdk component that platform SDK classes derive from and override. Every virtual method
 * here is a no-op or returns a neutral value: null for the pay handler and false for the channel
 * login and exit checks. Callers therefore get safe defaults when a subclass overrides nothing.
 */
using UnityEngine;

namespace ValbeRo
{
    public class SdkBase : QWMonoBehaviour, ISdk
    {
        public bool isChgUser { get; set; }

        private void Awake()
        {
            // Awake runs once when the component is created, so isChgUser starts false for each
            // new SDK component.
            isChgUser = false;
        }

        public virtual IPay getPay(int index = 0)
        {
            // Null means no pay handler exists for the given index. Callers must check for it
            // before use.
            return null;
        }

        public virtual void ReadConfig()
        {
            
        }

        public virtual void InitSdk()
        {
            
        }

        // 是否需要渠道登陆，不需要渠道登陆的情况下，直接调用默认盘的登陆
        public virtual bool HasChannelLogin(string loginChannel = "")
        {
            return false;
        }

        public virtual void Login(string loginChannel = "")
        {
            
        }

        public virtual void UpdateRoleDate()
        {
            
        }

        public virtual void PayLogin()
        {
            
        }

        // 是否需要渠道处理当前是否可以推出游戏状态
        public virtual bool HasChannelExitGame()
        {
            // False means no channel-specific exit handling is needed in the default case.
            return false;
        }

        public virtual void LoginOut()
        {
            
        }
        
        public virtual void ExitGame()
        {
            
        }
        
        public virtual void ChangeUser()
        {
            
        }
    }
}
