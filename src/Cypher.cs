/*
 * Encrypts strings with Rijndael under a caller-supplied key and a fixed IV and returns Base64.
 * The decrypt method reverses this. A round trip needs the same key on both sides, together with
 * this shared IV.
 */
using UnityEngine;
using System.Text;
using System;
using System.Security.Cryptography;
using System.IO;

internal class Cypher {

	private static readonly byte[] IV = Encoding.ASCII.GetBytes ("123D9sdfj234WDEF");
	
	public static string encrypt(string plainText, byte[] Key) {
		byte[] cipheredBytes;
		using (RijndaelManaged rj = new RijndaelManaged()) 
		{
			rj.Key = Key;
			rj.IV = IV;
			
			ICryptoTransform cryptor = rj.CreateEncryptor(rj.Key, rj.IV);
			using (MemoryStream ms = new MemoryStream()) 
			{
				using (CryptoStream cs = new CryptoStream(ms, cryptor, CryptoStreamMode.Write)) 
				{
					using (StreamWriter sw = new StreamWriter(cs)) 
					{
						sw.Write(plainText);
					}
					// Read only after the StreamWriter is disposed. Disposing it flushes the
					// writer and closes the CryptoStream, which puts the final padded block into
					// the buffer.
					cipheredBytes = ms.ToArray();
				}
			}
		}
		return Convert.ToBase64String(cipheredBytes);
	}
	
	public static string decrypt(string cipherText, byte[] Key) {
		string plainText = null;
		using (RijndaelManaged rj = new RijndaelManaged()) 
		{
			rj.Key = Key;
			rj.IV = IV;
			
			ICryptoTransform decryptor = rj.CreateDecryptor(rj.Key, rj.IV);
			using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(cipherText))) 
			{
				using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read)) 
				{
					using (StreamReader sr = new StreamReader(cs)) 
					{
						plainText = sr.ReadToEnd();
					}
				}
			}
		}
		return plainText;
	}
}
