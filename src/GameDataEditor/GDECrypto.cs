using System;
using System.Text;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
namespace GameDataEditor
{
	[System.Serializable]
	public class GDECrypto
	{
		public const int KEY_LENGTH = 256;
		public byte[] Salt;
		public byte[] IV;
		public string Pass;

		public GDECrypto()
		{
		}

		public string Decrypt(byte[] cipherTextBytes)
		{
			string text = string.Empty;
			try
			{
				Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(this.Pass, this.Salt);
				// 32 bytes is 256 bits, matching KEY_LENGTH, which counts bits rather than bytes.
				byte[] keyBytes = rfc2898DeriveBytes.GetBytes(32);
				// Padding makes the plaintext shorter than the ciphertext, so a buffer of
				// ciphertext length always fits it. One Read may return a single block, so
				// reads repeat until the stream ends and the total count trims the buffer.
				byte[] plainTextBytes = new byte[cipherTextBytes.Length];
				using (RijndaelManaged rijndaelManaged = new RijndaelManaged())
				{
					rijndaelManaged.Mode = CipherMode.CBC;
					using (ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor(keyBytes, this.IV))
					{
						using (MemoryStream memoryStream = new MemoryStream(cipherTextBytes))
						{
							using (CryptoStream cryptoStream = new CryptoStream(memoryStream, cryptoTransform, CryptoStreamMode.Read))
							{
								int count = 0, read;
								while ((read = cryptoStream.Read(plainTextBytes, count, plainTextBytes.Length - count)) > 0)
									count += read;
								text = Encoding.UTF8.GetString(plainTextBytes, 0, count);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Debug.LogException(e);
			}
			// Any failure yields an empty string, which callers cannot tell apart from empty data.
			return text;
		}
	}

}
