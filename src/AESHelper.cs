/*
 * Encrypts and decrypts UTF-8 strings with Rijndael and exchanges the ciphertext as Base64. There
 * are two overload pairs. One takes a key and a vector and uses the provider's default mode. The
 * other takes only a key and runs in ECB mode with PKCS7 padding. Every method turns the key
 * string into exactly 32 bytes the same way, so text encrypted by one overload only decrypts with
 * the same strings and the matching overload.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public class AESHelper
{
	public static string AESEncrypt(string Data, string Key, string Vector)
	{
		byte[] bytes = Encoding.UTF8.GetBytes(Data);
		byte[] array = new byte[32];
		// Padding with spaces to 32 characters guarantees at least 32 UTF-8 bytes, and only the
		// first 32 are copied; for example "abc" becomes "abc" plus 29 spaces, while a
		// 40-character key is cut to its first 32 bytes.
		Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(array.Length)), array, array.Length);
		byte[] array2 = new byte[16];
		// The vector is shaped the same way, to 16 bytes, the block size.
		Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(array2.Length)), array2, array2.Length);
		byte[] inArray = null;
		// Rijndael.Create keeps its defaults, CBC mode with PKCS7 padding, so this pair and the
		// key-only pair are not interchangeable.
		Rijndael rijndael = Rijndael.Create();
		try
		{
			using (MemoryStream memoryStream = new MemoryStream())
			{
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateEncryptor(array, array2), CryptoStreamMode.Write))
				{
					cryptoStream.Write(bytes, 0, bytes.Length);
					// FlushFinalBlock writes the padded last block; calling ToArray before it
					// would drop that block.
					cryptoStream.FlushFinalBlock();
					inArray = memoryStream.ToArray();
				}
			}
		}
		catch
		{
			inArray = null;
		}
		return Convert.ToBase64String(inArray);
	}

	public static string AESDecrypt(string Data, string Key, string Vector)
	{
		byte[] array = Convert.FromBase64String(Data);
		byte[] array2 = new byte[32];
		Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(array2.Length)), array2, array2.Length);
		byte[] array3 = new byte[16];
		Array.Copy(Encoding.UTF8.GetBytes(Vector.PadRight(array3.Length)), array3, array3.Length);
		byte[] inArray = null;
		Rijndael rijndael = Rijndael.Create();
		try
		{
			using (MemoryStream memoryStream = new MemoryStream(array))
			{
				using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndael.CreateDecryptor(array2, array3), CryptoStreamMode.Read))
				{
					using (MemoryStream memoryStream2 = new MemoryStream())
					{
						byte[] array4 = new byte[1024];
						// Reads in 1 KB chunks until Read returns 0, so plaintext of any length is
						// collected.
						for (;;)
						{
							int num = cryptoStream.Read(array4, 0, array4.Length);
							if (num <= 0)
							{
								break;
							}
							memoryStream2.Write(array4, 0, num);
						}
						inArray = memoryStream2.ToArray();
					}
				}
			}
		}
		catch
		{
			inArray = null;
		}
		return Encoding.UTF8.GetString(inArray);
	}

	public static string AESEncrypt(string Data, string Key)
	{
		RijndaelManaged rijndaelManaged = new RijndaelManaged();
		rijndaelManaged.KeySize = 128;
		byte[] bytes = Encoding.UTF8.GetBytes(Data);
		byte[] array = new byte[32];
		Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(array.Length)), array, array.Length);
		// Assigning a 32-byte key makes the cipher use a 256-bit key, replacing the KeySize set
		// above.
		rijndaelManaged.Key = array;
		// ECB takes no vector, so this pair needs only the key.
		rijndaelManaged.Mode = CipherMode.ECB;
		rijndaelManaged.Padding = PaddingMode.PKCS7;
		MemoryStream memoryStream = new MemoryStream();
		CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateEncryptor(), CryptoStreamMode.Write);
		string result;
		try
		{
			cryptoStream.Write(bytes, 0, bytes.Length);
			cryptoStream.FlushFinalBlock();
			result = Convert.ToBase64String(memoryStream.ToArray());
		}
		finally
		{
			cryptoStream.Close();
			memoryStream.Close();
			rijndaelManaged.Clear();
		}
		return result;
	}

	public static string AESDecrypt(string Data, string Key)
	{
		byte[] array = Convert.FromBase64String(Data);
		MemoryStream memoryStream = new MemoryStream(array);
		RijndaelManaged rijndaelManaged = new RijndaelManaged();
		rijndaelManaged.KeySize = 128;
		byte[] array2 = new byte[32];
		Array.Copy(Encoding.UTF8.GetBytes(Key.PadRight(array2.Length)), array2, array2.Length);
		rijndaelManaged.Key = array2;
		rijndaelManaged.Mode = CipherMode.ECB;
		rijndaelManaged.Padding = PaddingMode.PKCS7;
		CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateDecryptor(), CryptoStreamMode.Read);
		int num;
		byte[] bytes2;
		string @string;
		try
		{
			// PKCS7 plaintext is never longer than its ciphertext, so a buffer sized to the
			// ciphertext plus 32 bytes has room for the decrypted data.
			byte[] array3 = new byte[array.Length + 32];
			num = cryptoStream.Read(array3, 0, array.Length + 32);
			bytes2 = new byte[num];
			Array.Copy(array3, 0, bytes2, 0, num);
			@string = Encoding.UTF8.GetString(bytes2);
		}
		finally
		{
			cryptoStream.Close();
			memoryStream.Close();
			rijndaelManaged.Clear();
		}
		return @string;
	}
}
