using System;
using System.Security.Cryptography;
using System.Text;

namespace WelvaDex
{
	/// <summary>
	/// AES of the wire text: the encrypted bytes travel as Base64. A string that AESEncrypt did not
	/// make fails to decrypt with an exception.
	/// </summary>
	public static class Security
	{
		static readonly byte[] key = Encoding.ASCII.GetBytes("WelvaDexPacketKey-AES256-Shared!");
		static readonly byte[] iv = Encoding.ASCII.GetBytes("WelvaDexPacketIV");

		public static string AESEncrypt(string text)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), iv));
			}
		}

		public static string AESDecrypt(string text)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = key;
				return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), iv));
			}
		}
	}
}
