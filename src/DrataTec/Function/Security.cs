using System;
using System.Security.Cryptography;
using System.Text;

namespace DrataTec.Function
{
	/// <summary>
	/// Encrypts the secrets the settings keep (the proxy password for the signed-in user, the FTP
	/// password with a key).
	/// </summary>
	internal static class Security
	{
		/// <summary>Encrypts the text's UTF-8 bytes for the current user (Windows data protection).</summary>
		public static byte[] EncryptUTF8(string strText)
		{
			return ProtectedData.Protect(Encoding.UTF8.GetBytes(strText), null, DataProtectionScope.CurrentUser);
		}

		/// <summary>The text that EncryptUTF8 gave the bytes for.</summary>
		public static string DecryptUTF8(byte[] data)
		{
			return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, DataProtectionScope.CurrentUser));
		}

		/// <summary>
		/// Decrypts Base64 text that holds the 16-byte IV followed by the AES-CBC cipher text;
		/// the AES key is the SHA-256 hash of strKey.
		/// </summary>
		public static string AESDecrypt(string strCipher, string strKey)
		{
			byte[] data = Convert.FromBase64String(strCipher);
			using (Aes aes = Aes.Create())
			using (SHA256 sha = SHA256.Create())
			{
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(strKey));
				byte[] iv = new byte[16];
				Array.Copy(data, iv, 16);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
				{
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 16, data.Length - 16));
				}
			}
		}
	}
}
