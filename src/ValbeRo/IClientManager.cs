/*
 * Client environment info split into two views. IClientInfo is read-only, IClientInfoWriter is
 * write-only, and IClientManager exposes both, so readers cannot change values and writers go
 * through clientWriter. The data covers network address, app and version, device ids, SDK and
 * login flags, and payment channel settings. WriteConfig and WriteDebug are the only members
 * besides the properties.
 */
using UnityEngine;
using System.Net.NetworkInformation;
using QWData;

namespace ValbeRo
{
    public interface IClientInfo
    {
        /// <summary>
        /// The IP address is exposed in two forms, as a uint and as a string.
        /// </summary>
        uint uIp {
            get;
        }

        string strIp {
            get;
        }

        string channel { get; }

        string appName { get; }

        uint verCode { get; }

        string verName { get; }

        uint source { get; }

        string deviceId { get; }

        string imei { get; }

        //sdk
        string dataEyesId { get; }

        bool isMobile { get; }

        bool isTypesdk { get; }

        bool enableDebug { get; }

        bool enableSRDebug { get; }

        int loginType { get; }

        bool isPayLogin { get; }

        bool isUseSdkAccount { get; }

        bool isGameOrder { get; }

        int  payChannel { get; }

        string payChannelName { get; }

        int firstSdkPayFrom { get; }

        int secondSdkPayFrom { get; }

        string cpId { get; }

        void WriteDebug();

        string deviceInfo { get; }
    }

    /// <summary>
    /// Setter-only counterpart of IClientInfo. It also includes isExitForce and sdkCanChangeUser,
    /// which IClientInfo does not expose for reading.
    /// </summary>
    public interface IClientInfoWriter
    {
        uint uIp { set; }
        string strIp { set; }
        string appName { set; }
        string channel { set; }
        uint verCode { set; }
        string verName { set; }
        uint source { set; }
        string deviceId { set; }
        string imei { set; }
        string dataEyesId { set; }
        bool isMobile { set; }
        bool isTypesdk { set; }
        bool enableDebug { set; }
        bool enableSRDebug { set; }
        int loginType { set; }
        bool isPayLogin { set; }
        bool isExitForce { set; }
        bool isUseSdkAccount { set; }
        bool isGameOrder { set; }
        int payChannel { set; }
        string payChannelName { set; }
        int firstSdkPayFrom { set; }
        int secondSdkPayFrom { set;  }
        bool sdkCanChangeUser { set; }
        string cpId { set; }
        string deviceInfo { set; }
    }
    
    /// <summary>
    /// Holds both views of the client info, with WriteConfig alongside them.
    /// </summary>
    public interface IClientManager
    {
        IClientInfo client { get; }

        IClientInfoWriter clientWriter { get; }

        void WriteConfig();
    }
}
