using System;
using System.Security.Cryptography;
using System.Text;

namespace CryptoCS
{
    /// <summary>
    /// AES (CBC, PKCS7) for the API server's Data payloads. Key and IV are the texts of the auth
    /// token ("aesKey,aesIV"), taken as UTF-8 bytes. The cipher text travels as Base64, or as hex
    /// when base64 is false.
    /// </summary>
    public class AES
    {
        public string Encrypt(string plainText, string key, string iv, bool base64)
        {
            using (Aes aes = Create(key, iv))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return base64 ? Convert.ToBase64String(cipher) : BitConverter.ToString(cipher).Replace("-", "");
            }
        }

        public string Decrypt(string cipherText, string key, string iv, bool base64)
        {
            using (Aes aes = Create(key, iv))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = base64 ? Convert.FromBase64String(cipherText) : FromHex(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }

        private static Aes Create(string key, string iv)
        {
            Aes aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = Encoding.UTF8.GetBytes(key);
            aes.IV = Encoding.UTF8.GetBytes(iv);
            return aes;
        }

        private static byte[] FromHex(string hex)
        {
            byte[] raw = new byte[hex.Length / 2];
            for (int i = 0; i < raw.Length; i++)
                raw[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return raw;
        }
    }
}
