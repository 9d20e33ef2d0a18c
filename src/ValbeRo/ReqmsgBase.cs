/*
 * Base for outgoing requests: subclasses fill a FishStructs.MsgHead and send it to a server type,
 * the game server by default, through NetManager. send and waitsend return false for a null
 * message. Otherwise they advance a counter shared by all request types, then return false if
 * NetManager has no instance and NetManager's result if it does. waitsend also shows the wait
 * window after a successful send.
 */
using UnityEngine;
using System;
using System.Runtime.CompilerServices;
using QWData;
namespace ValbeRo
{
    public abstract class ReqmsgBase
    {
        protected FishStructs.MsgHead msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReqmsgBase()
        {
                                    
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool send(SEVER_TYPE type = SEVER_TYPE.GAME_SERVER)
        {
            // Sends the object held in msg, which stays null unless a subclass assigns it; in that
            // case this returns false.
            return send(msg,type);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool waitsend(SEVER_TYPE type = SEVER_TYPE.GAME_SERVER,float time = 0,Action func = null)
        {
            return waitsend(msg,type,time,func);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool send(FishStructs.MsgHead sendMsg,SEVER_TYPE type = SEVER_TYPE.GAME_SERVER)
        {
            if(sendMsg == null)
                return false;
            // The counter advances even when NetManager is missing and nothing is sent.
            getIndex();
            if(!NetManager.isCreatedInstance())
            {
                
                return false;
            }
            return NetManager.instance.sendMessage(sendMsg,type);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool waitsend(FishStructs.MsgHead sendMsg,SEVER_TYPE type = SEVER_TYPE.GAME_SERVER,float time = 0,Action func = null)
        {
            if(sendMsg == null)
                return false;
            getIndex();
            if(!NetManager.isCreatedInstance())
            {
                return false;
            }
            
            var isSend = NetManager.instance.sendMessage(sendMsg, type);
            if(isSend)
            {
                // If a wait window instance already exists, show is not called again.
                if (WaitWindow.isCreatedInstance())
                {
                    return isSend;
                }
                WaitWindow.instance.show(time,false,func);
            }
            return isSend;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected uint getIndex()
        {
            // Starts at 1 from the static constructor. As a uint it wraps to 0 after its maximum
            // under C#'s default unchecked arithmetic.
            uint r = s_index;
            s_index++;
            return r;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T getNewItem<T>() where T:class,new()
        {
            return new T();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReqmsgBase()
        {
            s_index = 1;
        }

        static uint s_index;
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private FishStructs.MsgHead _msg;
    }
}
