
/// <summary>
/// Wraps AESHelper's key-and-vector overloads with a fixed password and vector, each built by
/// GlobalTool.GetMD5 from formatted constants on every call, so AESDecrypt reads back what
/// AESEncrypt wrote.
/// </summary>
public class AndroidFileEncrypt
{
	private static string GetPasswd()
	{
		return GlobalTool.GetMD5(string.Format("{0}${1}&{2}", "KEY_PART_1_PLACEHOLDER", "KEY_PART_2_PLACEHOLDER", "KEY_PART_3_PLACEHOLDER"));
	}

	private static string GetIV()
	{
		return GlobalTool.GetMD5(string.Format("{0}%{1}", "123", "456"));
	}

	public static string AESEncrypt(string text)
	{
		return AESHelper.AESEncrypt(text, AndroidFileEncrypt.GetPasswd(), AndroidFileEncrypt.GetIV());
	}

	public static string AESDecrypt(string text)
	{
		return AESHelper.AESDecrypt(text, AndroidFileEncrypt.GetPasswd(), AndroidFileEncrypt.GetIV());
	}
}
