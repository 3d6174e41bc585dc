/*
 * Encrypts and decrypts short strings with Rijndael for storage in the save file. The key comes
 * from the device account's unique ID, run through PBKDF2 with a fixed salt, and the IV comes from
 * the same derivation. The same account therefore always derives the same key and IV pair.
 * EncryptString turns UTF-8 text into Base64 ciphertext, and DecryptString reverses each of those
 * steps in the opposite order.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Sce.PlayStation.Core.Services;

namespace Sample01
{
	public class Cipher
	{
        public static string EncryptString(string sourceString)
        {
            //Key(32Byte)
	 		//GetUniqueID
			string key = AccountInformation.UniqueID.ToString();

            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] binaryString, saltBytes;

            // With RijndaelManaged's default 128-bit block, the IV comes out as 16 bytes,
            // alongside the 32-byte key.
            GenerateKeyFromPassword(key, rijndael.KeySize, out binaryString, rijndael.BlockSize, out saltBytes);

            rijndael.Key = binaryString;
            rijndael.IV = saltBytes;

            byte[] encrypted = Encoding.UTF8.GetBytes(sourceString);

            ICryptoTransform encryptor = rijndael.CreateEncryptor();
            // TransformFinalBlock pads the last block, so the output is always a whole number of
            // 16-byte blocks. For example, "false" is 5 bytes, which becomes one 16-byte block and
            // then 24 Base64 characters.
            byte[] cipherTextBytes = encryptor.TransformFinalBlock(encrypted, 0, encrypted.Length);
            encryptor.Dispose();

            return Convert.ToBase64String(cipherTextBytes);
        }


        public static string DecryptString(string sourceString)
        {
            string key = AccountInformation.UniqueID.ToString();

            RijndaelManaged rijndael = new RijndaelManaged();
            byte[] binaryString, saltBytes;

            GenerateKeyFromPassword(key, rijndael.KeySize, out binaryString, rijndael.BlockSize, out saltBytes);

            rijndael.Key = binaryString;
            rijndael.IV = saltBytes;

            // Text that is not valid Base64 throws here. Ciphertext made under another key usually
            // throws at TransformFinalBlock instead. SettingGet catches both cases.
            byte[] decrypted = Convert.FromBase64String(sourceString);

            ICryptoTransform descryptor = rijndael.CreateDecryptor();
            byte[] strBytes = descryptor.TransformFinalBlock(decrypted, 0, decrypted.Length);
            descryptor.Dispose();

            return Encoding.UTF8.GetString(strBytes);
        }


        /// <summary>
        /// The key is taken first and the IV second from one derivation stream. Swapping the two
        /// GetBytes calls, or changing the salt or the iteration count, would change both values
        /// and leave existing saved ciphertext unreadable.
        /// </summary>
        private static void GenerateKeyFromPassword(string password, int keySize, out byte[] key, int blockSize, out byte[] iv)
        {
            var salt = Encoding.UTF8.GetBytes("OBREREN_CAL_FOR_PSM_APP");
           
            var deriveBytes = new Rfc2898DeriveBytes(password, salt);
            deriveBytes.IterationCount = 1000;

            key = deriveBytes.GetBytes(keySize / 8);
            iv = deriveBytes.GetBytes(blockSize / 8);
        }
    }
}
