using System;
using System.Security.Cryptography;
using System.Text;

namespace TORLANEX
{
	/// <summary>
	/// Encryption of the passwords kept in Konfiguracja.xml: AES with a fixed key, written as Base64
	/// text. Decrypt throws on a text that Encrypt did not make, and ConfigStore then rewrites the
	/// file with defaults.
	/// </summary>
	public static class Szyfrowanie
	{
		private static readonly byte[] klucz =
		{
			0x54, 0x4F, 0x52, 0x4C, 0x41, 0x4E, 0x45, 0x58, 0x3A, 0x91, 0x2C, 0xE7, 0x05, 0x6B, 0xD2, 0x48,
			0x1F, 0xA3, 0x77, 0x0E, 0xC5, 0x39, 0x8D, 0x62, 0xB4, 0x13, 0xF0, 0x5A, 0x26, 0x9E, 0x71, 0xCB
		};

		private static readonly byte[] wektor =
		{
			0x4B, 0x6F, 0x6E, 0x66, 0x69, 0x67, 0x75, 0x72, 0x61, 0x63, 0x6A, 0x61, 0x2E, 0x78, 0x6D, 0x6C
		};

		public static string Encrypt(string tekst)
		{
			byte[] dane = Encoding.UTF8.GetBytes(tekst);
			using (Aes aes = Aes.Create())
			using (ICryptoTransform szyfr = aes.CreateEncryptor(klucz, wektor))
			{
				return Convert.ToBase64String(szyfr.TransformFinalBlock(dane, 0, dane.Length));
			}
		}

		public static string Decrypt(string tekst)
		{
			byte[] dane = Convert.FromBase64String(tekst);
			using (Aes aes = Aes.Create())
			using (ICryptoTransform szyfr = aes.CreateDecryptor(klucz, wektor))
			{
				return Encoding.UTF8.GetString(szyfr.TransformFinalBlock(dane, 0, dane.Length));
			}
		}
	}
}
