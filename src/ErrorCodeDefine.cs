/*
 * Builds the client's table of error messages by registering codes on the shared ErrorCodeManager
 * singleton, one group at a time. init fetches the manager once, and each group initializer gets
 * it as an object and casts it back to IErrorCodeManager on every call. Almost every message text
 * is read from LanguageManager while init runs, not when the error is shown, so the text follows
 * whatever language is loaded at that moment. A code number is tied to its group, and the same
 * number, such as 2, carries different text in UserInfoUpdate, AuthErrorCode and
 * ActivityErrorCode. Enum-based codes go through addDefaultMsg, which fills one shared template
 * with the numeric value.
 */
using ValbeRo;
using System;

public class ErrorCodeDefine
{
	/// <summary>
	/// The int and string forms of the same success value, 0. Both are mutable statics, so if one
	/// changes, the other should change with it.
	/// </summary>
	public static int SUCCESS_CODE = 0;
	public static string SUCCESS_CODE_STR = "0";

	/// <summary>
	/// Registers the five groups in a fixed order: global, user info update, auth, disconnect,
	/// activity reward. The order matters only if addMsg treats a repeated code within one group
	/// differently from a new one.
	/// </summary>
	public static void init()
	{
		// The singleton is fetched once and passed down, so every group lands in the same manager.
		IErrorCodeManager instance = ErrorCodeManager.instance;
		initGlobalErrorCode(instance);
		initUserInfoUpdateErrorCode(instance);
		initAuthErrorCode(instance);
		initDisconntErrorCode(instance);
		initActivityRewardErrorCode(instance);
	}

	/// <summary>
	/// Entry -1 is the only one here with literal text instead of a LanguageManager key. Codes are
	/// not contiguous: 123, 126, 129, 202 and 209 are never registered in this group.
	/// </summary>
	private static void initGlobalErrorCode(object mgr)
	{
		(mgr as IErrorCodeManager).addMsg(-1, "与服务端网络连接断开，请重新登录", ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(101, LanguageManager.getValue(130293), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(102, LanguageManager.getValue(130294), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(103, LanguageManager.getValue(130295), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(104, LanguageManager.getValue(130296), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(105, LanguageManager.getValue(130297), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(106, LanguageManager.getValue(130298), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(107, LanguageManager.getValue(130299), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(108, LanguageManager.getValue(130300), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(109, LanguageManager.getValue(130301), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(110, LanguageManager.getValue(130302), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(111, LanguageManager.getValue(130303), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(112, LanguageManager.getValue(130304), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(113, LanguageManager.getValue(130305), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(114, LanguageManager.getValue(130306), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(115, LanguageManager.getValue(130307), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(116, LanguageManager.getValue(130308), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(117, LanguageManager.getValue(130309), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(118, LanguageManager.getValue(130310), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(119, LanguageManager.getValue(130311), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(120, LanguageManager.getValue(130312), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(121, LanguageManager.getValue(130313), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(122, LanguageManager.getValue(130314), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(124, LanguageManager.getValue(130315), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(125, LanguageManager.getValue(130316), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(127, LanguageManager.getValue(130317), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(128, LanguageManager.getValue(130318), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(130, LanguageManager.getValue(130327), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(201, LanguageManager.getValue(130319), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(203, LanguageManager.getValue(130321), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(204, LanguageManager.getValue(130322), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(205, LanguageManager.getValue(130323), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(206, LanguageManager.getValue(130324), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(207, LanguageManager.getValue(130325), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(208, LanguageManager.getValue(130326), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(210, LanguageManager.getValue(140887), ErrorGroup.Global);
		(mgr as IErrorCodeManager).addMsg(214, LanguageManager.getValue(150321), ErrorGroup.Global);
	}

	/// <summary>
	/// Codes 2 through 7 are added twice with different language keys. Which text is kept depends
	/// on how addMsg handles a repeated code in the same group. Code 12 reuses key 130318, the same
	/// text as global code 128.
	/// </summary>
	private static void initUserInfoUpdateErrorCode(object mgr)
	{
		(mgr as IErrorCodeManager).addMsg(1, LanguageManager.getValue(130232), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(2, LanguageManager.getValue(130233), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(3, LanguageManager.getValue(130234), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(4, LanguageManager.getValue(130234), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(5, LanguageManager.getValue(130235), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(6, LanguageManager.getValue(130235), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(7, LanguageManager.getValue(130235), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(2, LanguageManager.getValue(130236), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(3, LanguageManager.getValue(130236), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(4, LanguageManager.getValue(130238), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(5, LanguageManager.getValue(130239), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(6, LanguageManager.getValue(130240), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(7, LanguageManager.getValue(130241), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(8, LanguageManager.getValue(130242), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(9, LanguageManager.getValue(130243), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(10, LanguageManager.getValue(130244), ErrorGroup.UserInfoUpdate);
		(mgr as IErrorCodeManager).addMsg(12, LanguageManager.getValue(130318), ErrorGroup.UserInfoUpdate);
	}

	/// <summary>
	/// Registers an enum member under its numeric value with a generic message. Template key 130273
	/// is formatted with the number, so for example a member whose value is 1006 gets the template
	/// filled with 1006.
	/// </summary>
	private static void addDefaultMsg(Enum key, ErrorGroup group)
	{
		// Convert.ToInt32 reads the enum's underlying value, and it throws if that value does not
		// fit in an int.
		int num = Convert.ToInt32(key);
		// This goes straight to ErrorCodeManager.instance and not to the manager handed to the
		// group initializer.
		ErrorCodeManager.instance.addMsg(num, string.Format(LanguageManager.getValue(130273), Convert.ToInt32(num)), group);
	}

	/// <summary>
	/// Mixes generic entries for enum members with specific texts for codes 1001 to 1005 and 1008.
	/// Codes 1002 and 1003 share key 130279.
	/// </summary>
	private static void initDisconntErrorCode(object mgr)
	{
		// CHANGE_ACCOUNT gets only the generic numbered template, with no dedicated text.
		addDefaultMsg(DisConnectType.CHANGE_ACCOUNT, ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1001, LanguageManager.getValue(130285), ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1002, LanguageManager.getValue(130279), ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1003, LanguageManager.getValue(130279), ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1004, LanguageManager.getValue(130280), ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1005, LanguageManager.getValue(130278), ErrorGroup.DisConnectType);
		// ILLEGAL_SOURCE and ILLEGAL_PROTOCOL also fall back to the generic template with their
		// number.
		addDefaultMsg(DisConnectType.ILLEGAL_SOURCE, ErrorGroup.DisConnectType);
		addDefaultMsg(DisConnectType.ILLEGAL_PROTOCOL, ErrorGroup.DisConnectType);
		(mgr as IErrorCodeManager).addMsg(1008, LanguageManager.getValue(160005), ErrorGroup.DisConnectType);
	}

	/// <summary>
	/// The eight enum codes are registered first and the numeric ones after. If an enum value
	/// equals 2, 6, 7, 8, 13 or 15, that code is registered a second time with specific text.
	/// </summary>
	private static void initAuthErrorCode(object mgr)
	{
		// Each of these enum members is shown to the user only as the numbered generic template.
		addDefaultMsg(AuthErrorCode.errPendingNew, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errProtoFault, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errIpForbid, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errDevForbid, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errGameOutService, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errSysFault, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errAccountBinded, ErrorGroup.AuthErrorCode);
		addDefaultMsg(AuthErrorCode.errFetchCoinFailure, ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(15, LanguageManager.getValue(160006), ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(2, LanguageManager.getValue(130278), ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(6, LanguageManager.getValue(130278), ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(7, LanguageManager.getValue(130279), ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(8, LanguageManager.getValue(130280), ErrorGroup.AuthErrorCode);
		(mgr as IErrorCodeManager).addMsg(13, LanguageManager.getValue(130281), ErrorGroup.AuthErrorCode);
	}

	/// <summary>
	/// Code 0 is registered with a message in this group, although 0 is also SUCCESS_CODE.
	/// </summary>
	private static void initActivityRewardErrorCode(object mgr)
	{
		(mgr as IErrorCodeManager).addMsg(0, LanguageManager.getValue(130390), ErrorGroup.ActivityErrorCode);
		(mgr as IErrorCodeManager).addMsg(2, LanguageManager.getValue(160007), ErrorGroup.ActivityErrorCode);
		(mgr as IErrorCodeManager).addMsg(3, LanguageManager.getValue(160008), ErrorGroup.ActivityErrorCode);
		(mgr as IErrorCodeManager).addMsg(4, LanguageManager.getValue(160009), ErrorGroup.ActivityErrorCode);
	}
}
