/*
 * Encrypts and decrypts strings with AES under a key derived from a fixed string, packing a fresh
 * IV and the ciphertext into one Base64 string that Decrypt splits apart again.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
	/// <summary>
	/// Szyfrowanie wartości zapisywanych w pliku licencji (AES, wynik w Base64).
	/// </summary>
	public static class CryptFunction
	{
		/// <summary>
		/// SHA-256 yields 32 bytes, so AES runs with a 256-bit key that is identical on every call.
		/// </summary>
		private static byte[] GetKey()
		{
			using (SHA256 sha = SHA256.Create())
			{
				return sha.ComputeHash(Encoding.UTF8.GetBytes("pr1102.xml"));
			}
		}

		public static string Encrypt(string text)
		{
			using (Aes aes = Aes.Create())
			{
				aes.Key = GetKey();
				aes.GenerateIV();
				using (MemoryStream ms = new MemoryStream())
				{
					ms.Write(aes.IV, 0, aes.IV.Length);
					using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
					{
						byte[] data = Encoding.UTF8.GetBytes(text);
						cs.Write(data, 0, data.Length);
					}
					// The CryptoStream is disposed before ToArray so that the final padded block
					// is written; for example "abc" gives 16 IV bytes plus 16 cipher bytes, which
					// is 44 Base64 characters.
					return Convert.ToBase64String(ms.ToArray());
				}
			}
		}

		public static string Decrypt(string text)
		{
			byte[] data = Convert.FromBase64String(text);
			using (Aes aes = Aes.Create())
			{
				aes.Key = GetKey();
				// BlockSize is 128 bits, so the first 16 bytes are the IV and the rest is
				// ciphertext.
				byte[] iv = new byte[aes.BlockSize / 8];
				Array.Copy(data, iv, iv.Length);
				aes.IV = iv;
				using (MemoryStream ms = new MemoryStream(data, iv.Length, data.Length - iv.Length))
				using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Read))
				using (StreamReader sr = new StreamReader(cs, Encoding.UTF8))
				{
					return sr.ReadToEnd();
				}
			}
		}
	}
}
