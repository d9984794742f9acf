/*
 * Encrypt and Decrypt share one buffer layout, and both derive the key from the salt at its start.
 * Decrypt therefore reads the salt before it builds the cipher. Every call pays for a full key
 * derivation.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace PELLERIX.Common.Security
{
    /// <summary>
    /// AES-GCM with a key derived from the key string (PBKDF2, random salt). The Base64 output holds
    /// salt, nonce, tag and cipher text; Decrypt throws on any text that is not such an output.
    /// </summary>
    public static class Cryptography
    {
        private const int SaltSize = 16;
        private const int NonceSize = 12;
        private const int TagSize = 16;
        /// <summary>
        /// The header is 44 bytes: salt at 0, nonce at 16, tag at 28, then the cipher text from 44.
        /// A 5-byte text gives 49 bytes, which is 68 Base64 characters.
        /// </summary>
        private const int HeaderSize = SaltSize + NonceSize + TagSize;

        public static string Encrypt(string text, string key)
        {
            byte[] plain = Encoding.UTF8.GetBytes(text);
            byte[] data = new byte[HeaderSize + plain.Length];
            RandomNumberGenerator.Fill(data.AsSpan(0, SaltSize + NonceSize));
            using (AesGcm aes = new AesGcm(DeriveKey(key, data), TagSize))
            {
                aes.Encrypt(data.AsSpan(SaltSize, NonceSize), plain, data.AsSpan(HeaderSize), data.AsSpan(SaltSize + NonceSize, TagSize));
            }
            return Convert.ToBase64String(data);
        }

        public static string Decrypt(string text, string key)
        {
            byte[] data = Convert.FromBase64String(text);
            if (data.Length < HeaderSize)
            {
                throw new CryptographicException("Der Text ist nicht verschlüsselt.");
            }
            byte[] plain = new byte[data.Length - HeaderSize];
            using (AesGcm aes = new AesGcm(DeriveKey(key, data), TagSize))
            {
                // A wrong key or changed data fails the tag check, and AesGcm then throws a
                // CryptographicException, so no plain text comes back.
                aes.Decrypt(data.AsSpan(SaltSize, NonceSize), data.AsSpan(HeaderSize), data.AsSpan(SaltSize + NonceSize, TagSize), plain);
            }
            return Encoding.UTF8.GetString(plain);
        }

        private static byte[] DeriveKey(string key, byte[] data)
        {
            // 100,000 SHA-256 iterations yield 32 bytes, which selects AES-256.
            return Rfc2898DeriveBytes.Pbkdf2(key, data.AsSpan(0, SaltSize), 100000, HashAlgorithmName.SHA256, 32);
        }
    }
}
