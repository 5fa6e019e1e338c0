/*
 * Encrypts and decrypts byte arrays and Base64 text with AES, using either the caller's key or a
 * built-in default key. EncryptBytes writes a fresh random IV followed by the ciphertext, and
 * DecryptBytes splits that same layout apart again. Text made by EncryptText can therefore be read
 * only by DecryptText with the same key.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace JalsaTia.Scripts
{
    // 文件加解密工具类
    public static class FileCryptoTool
    {
        /// <summary>
        /// Used whenever the key argument is null, so both directions must resolve to the same key.
        /// </summary>
        private static readonly byte[] DefaultKey = Encoding.UTF8.GetBytes("REPLACE_WITH_32_BYTE_SECRET_KEY!");

        public static byte[] EncryptBytes(byte[] plainBytes, byte[] key = null)
        {
            key = key ?? DefaultKey;
            ValidateKey(key);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                // A new IV on each call makes equal plaintexts give different outputs. For
                // example, 5 input bytes with the default padding give 16 IV bytes plus one
                // 16-byte block, 32 bytes in all.
                aes.GenerateIV();

                using (MemoryStream ms = new MemoryStream())
                {
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(plainBytes, 0, plainBytes.Length);
                        // Writes the padded final block so that ms holds the complete ciphertext
                        // before ToArray.
                        cs.FlushFinalBlock();
                    }
                    return ms.ToArray();
                }
            }
        }

        public static byte[] DecryptBytes(byte[] encryptedBytes, byte[] key = null)
        {
            key = key ?? DefaultKey;
            ValidateKey(key);

            using (Aes aes = Aes.Create())
            {
                aes.Key = key;

                // 16 matches the IV length that EncryptBytes writes in front of the ciphertext.
                // Input shorter than 16 bytes makes Array.Copy throw.
                byte[] iv = new byte[16];
                Array.Copy(encryptedBytes, 0, iv, 0, iv.Length);
                aes.IV = iv;

                int dataLength = encryptedBytes.Length - iv.Length;
                byte[] cipherData = new byte[dataLength];
                Array.Copy(encryptedBytes, iv.Length, cipherData, 0, dataLength);

                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, aes.CreateDecryptor(), CryptoStreamMode.Write))
                    {
                        cs.Write(cipherData, 0, cipherData.Length);
                        cs.FlushFinalBlock();
                    }
                    return ms.ToArray();
                }
            }
        }

        // 字符串加密方法
        public static string EncryptText(string plainText, byte[] key = null)
        {
            byte[] encryptedBytes = EncryptBytes(Encoding.UTF8.GetBytes(plainText), key);
            return Convert.ToBase64String(encryptedBytes);
        }

        // 字符串解密方法
        public static string DecryptText(string encryptedBase64, byte[] key = null)
        {
            byte[] encryptedBytes = Convert.FromBase64String(encryptedBase64);
            byte[] plainBytes = DecryptBytes(encryptedBytes, key);
            return Encoding.UTF8.GetString(plainBytes);
        }

        private static void ValidateKey(byte[] key)
        {
            // Only logs the error, so the call goes on with whatever key was given.
            if (key == null || key.Length != 32)
            {
                Logger.LogError("AES-256 需要 32 字节长度的密钥！");
            }
        }
    }
}
