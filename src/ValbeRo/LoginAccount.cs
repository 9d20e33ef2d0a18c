/*
 * Holds the credentials for one login attempt and persists them under five setting keys ("Passwd",
 * "Account", "sdkType", "loginType", "loginChannel"). initGuest or initSdk fills the fields for a
 * guest or SDK login. save writes the fields to settings and read restores them. clear resets the
 * fields in memory, while the static clearSave deletes the stored keys. loginQWSign, loginAliSign
 * and chgUser are neither saved nor read.
 */
using UnityEngine;
using DaldaDor;
using QWData;
using System.Security.Cryptography;
using DG.Tweening;
using System.Runtime.CompilerServices;

namespace ValbeRo {
	public class LoginAccount : ILoginAccount
	{
		/// <summary>
		/// Stored under "sdkType"; read uses 0 when the key is absent, and clear also resets it to
		/// 0.
		/// </summary>
		public int                  sdkType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public ACCOUNT_TYPE         accountType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public string               account { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public string               passwd { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public bool                 chgUser { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public string               loginChannel { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		/// <summary>
		/// Only clear assigns the two sign properties in this class.
		/// </summary>
		public string               loginQWSign { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		public string loginAliSign { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void save(){
			SettingTool.save("Passwd", passwd);
			SettingTool.save("Account", account);
			SettingTool.save("sdkType", sdkType);
			SettingTool.save("loginType", (int)accountType);
			SettingTool.save("loginChannel", loginChannel);
		}

    	[MethodImpl(MethodImplOptions.NoInlining)]
        public void initGuest(){
            // A guest uses the device id as both account and password; sdkType is left as it was.
            accountType = ACCOUNT_TYPE.GUEST;
            account = Singleton<ClientInfo>.instance.deviceId;
            passwd = Singleton<ClientInfo>.instance.deviceId;
            loginChannel = string.Empty;
        }

    	[MethodImpl(MethodImplOptions.NoInlining)]
        public void initSdk(int thesdktype, bool thechgUser, string loginChannel){
            sdkType = thesdktype;
            this.loginChannel = loginChannel;
            account = MonoManagerBase<SdkManager, ISdkManager>.instance.sdkAccount;
            passwd = string.Empty;
            accountType = ACCOUNT_TYPE.SDK;
            Debug.Log("SDK Login account  = " + account);
        	chgUser = thechgUser;
        }

    	[MethodImpl(MethodImplOptions.NoInlining)]
		public bool read(){
			passwd = SettingTool.readString("Passwd", string.Empty);
			account = SettingTool.readString("Account", string.Empty);
			// The stored int is converted through GlobalTool.getEnumValue, with NOT_LOGINED passed
			// as the fallback.
			accountType = GlobalTool.getEnumValue(SettingTool.readInt("loginType", (int)ACCOUNT_TYPE.NOT_LOGINED), ACCOUNT_TYPE.NOT_LOGINED);
			loginChannel = SettingTool.readString("loginChannel", string.Empty);
			sdkType = SettingTool.readInt("sdkType", (int)0);
			// For example, a saved account "abc" with no "loginType" key reads as NOT_LOGINED, so
			// the fields are cleared and false is returned.
			if(string.IsNullOrEmpty(account) || accountType == ACCOUNT_TYPE.NOT_LOGINED){
				clear();
				return false;
			}
			return true;
		}

    	[MethodImpl(MethodImplOptions.NoInlining)]
		public void clear(){
			accountType = ACCOUNT_TYPE.NOT_LOGINED;
			account = string.Empty;
			passwd = string.Empty; 
			loginQWSign = string.Empty;
			loginAliSign = string.Empty;
			chgUser = false;
			sdkType = (int)0;
			loginChannel = string.Empty;
		}

    	[MethodImpl(MethodImplOptions.NoInlining)]
		public static void clearSave(){
    		SettingTool.deleteKey("loginType");
    		SettingTool.deleteKey("Passwd");
    		SettingTool.deleteKey("Account");
    		SettingTool.deleteKey("sdkType");
            SettingTool.deleteKey("loginChannel"); 
		}
	}
}
