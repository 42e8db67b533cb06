/*
 * Encrypts text to Base64 and back with AES-CBC over UTF-8 bytes; both directions build the cipher
 * through Create, so equal iv and key strings always give an equal key and IV.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Common
{
    /// <summary>
    /// AES暗号化クラス
    /// </summary>
    public static class AESCryption
    {
        /// <summary>
        /// 暗号化してBase64文字列で返す
        /// </summary>
        public static string Encrypt(string text, string iv, string key)
        {
            using Aes aes = Create(iv, key);
            return Convert.ToBase64String(aes.EncryptCbc(Encoding.UTF8.GetBytes(text), aes.IV));
        }

        /// <summary>
        /// Base64文字列を復号する。鍵違いや不正な文字列は例外
        /// </summary>
        public static string Decrypt(string text, string iv, string key)
        {
            using Aes aes = Create(iv, key);
            return Encoding.UTF8.GetString(aes.DecryptCbc(Convert.FromBase64String(text), aes.IV));
        }

        /// <summary>
        /// 任意の文字列から有効な長さの鍵とIVを作る
        /// </summary>
        private static Aes Create(string iv, string key)
        {
            Aes aes = Aes.Create();
            // SHA-256 gives 32 bytes, so any key string yields an AES-256 key.
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key));
            // Only the first 16 bytes of the hash are kept, the AES block size.
            aes.IV = SHA256.HashData(Encoding.UTF8.GetBytes(iv))[..16];
            return aes;
        }
    }
}
