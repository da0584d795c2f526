/*
 * Encrypts and decrypts strings with Rijndael in CBC mode, using a 256-bit key, a 256-bit block,
 * zero padding and a fixed key and IV written into each method. EncryptRJ256 turns a UTF-8 string
 * into Base64 ciphertext and DecryptRJ256 reverses it. Both methods must keep identical settings,
 * key and IV, or saved data will not round-trip.
 */
using UnityEngine;
using System.Security.Cryptography;
using System.Text;
using System.IO;

public class AES : MonoBehaviour
{

	public string EncryptRJ256(string toEncrypt)
	{
		//RijndaelManagedをインスタンス化
		RijndaelManaged rmCrypto = new RijndaelManaged();
		
		// Zero padding fills the last 32-byte block with zero bytes, which is why DecryptRJ256
		// cuts its output at the first zero byte.
		rmCrypto.Padding = PaddingMode.Zeros;
		rmCrypto.Mode = CipherMode.CBC;
		rmCrypto.KeySize = 256;
		rmCrypto.BlockSize = 256;
		
		string sKey = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
		string sIV = "REPLACE_WITH_32_CHAR_SECRET_IV!!";
		
		// The key and the IV must each encode to 32 bytes to match the 256-bit KeySize and
		// BlockSize.
		byte[] Key = System.Text.Encoding.UTF8.GetBytes(sKey);
		byte[] IV = System.Text.Encoding.UTF8.GetBytes(sIV);
		
		ICryptoTransform ct = rmCrypto.CreateEncryptor(Key, IV);
		MemoryStream ms = new MemoryStream();
		CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

		byte[] toEncryptUTF8 = System.Text.Encoding.UTF8.GetBytes(toEncrypt);
		cs.Write(toEncryptUTF8, 0, toEncryptUTF8.Length);
		cs.FlushFinalBlock();
		
		byte[] encrypt = ms.ToArray();
		
		//暗号化された文字列を、Base64で文字コードに使われる64文字で表現した文字列に変換
		return System.Convert.ToBase64String(encrypt);
		

	}
	
	public string DecryptRJ256(string toDecrypt)
	{
		//RijndaelManagedをインスタンス化
		RijndaelManaged rmCrypto = new RijndaelManaged();
		
		rmCrypto.Padding = PaddingMode.Zeros;
		rmCrypto.Mode = CipherMode.CBC;
		rmCrypto.KeySize = 256;
		rmCrypto.BlockSize = 256;
		
		string sKey = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
		string sIV = "REPLACE_WITH_32_CHAR_SECRET_IV!!";
		
		byte[] Key = System.Text.Encoding.UTF8.GetBytes(sKey);
		byte[] IV = System.Text.Encoding.UTF8.GetBytes(sIV);
		
		ICryptoTransform ct = rmCrypto.CreateDecryptor(Key, IV);
		
		//復号化する文字列をBase64の文字コードに使われる64文字で表現した文字列をBase64でbyte型に変換
		byte[] decrypt = System.Convert.FromBase64String(toDecrypt);
		byte[] fromEncrypt = new byte[decrypt.Length];
		
		MemoryStream ms = new MemoryStream(decrypt);
		CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Read);
		
		cs.Read(fromEncrypt, 0, fromEncrypt.Length);
		
		//除去文字を探す
		int i = System.Array.IndexOf(fromEncrypt, (byte)0);
		// Example: "abc" pads to one block, and after decryption the first zero is at index 3, so
		// three bytes are decoded. A zero byte inside the plaintext also ends the string; with no
		// zero at all, the whole buffer is decoded.
		if (i < 0)
		{
			i = fromEncrypt.Length;
		}
		
		//暗号化する前の文字列をstring型に直して返す
		return System.Text.Encoding.UTF8.GetString(fromEncrypt, 0, i);
	}

}
