/*
 * Encrypts or decrypts a single 16-byte block with the platform AES in ECB mode without padding.
 * Encrypt and Decrypt differ only in the flag passed to Transform. Transform reads exactly the
 * first 16 bytes of input and writes the first 16 bytes of output.
 */
using System.Linq;
using System.Security.Cryptography;

namespace ft
{
    /// <summary>
    /// Шифрование блоков AES (16 байт) ключом, общим с устройством
    /// </summary>
    public static class Aes
    {
        /// <summary>
        /// Ключ 256 бит: SHA-256 от данных инициализации, секрета, соли и соли по умолчанию
        /// </summary>
        public static byte[] GenerateKey(byte[] initData, byte[] secretData, byte[] salt, byte[] defaultSalt)
        {
            using (var sha = SHA256.Create())
            {
                // The hash input is the four arrays in this order, so changing the order changes
                // the key. The result is always 32 bytes.
                return sha.ComputeHash(initData.Concat(secretData).Concat(salt).Concat(defaultSalt).ToArray());
            }
        }

        public static void Encrypt(byte[] input, byte[] key, int keyBits, byte[] output)
        {
            Transform(input, key, keyBits, output, true);
        }

        public static void Decrypt(byte[] input, byte[] key, int keyBits, byte[] output)
        {
            Transform(input, key, keyBits, output, false);
        }

        private static void Transform(byte[] input, byte[] key, int keyBits, byte[] output, bool encrypt)
        {
            using (var aes = System.Security.Cryptography.Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.KeySize = keyBits;
                // Uses the first keyBits/8 bytes: for 128 bits, the first 16 of a 32-byte hash. A
                // shorter key gives too few bytes, and the Key setter rejects it.
                aes.Key = key.Take(keyBits / 8).ToArray();
                using (var transform = encrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    transform.TransformBlock(input, 0, 16, output, 0);
                }
            }
        }
    }
}
