/*
 * Encrypts and signs text with a key derived from one configured string. The constructor turns
 * that string into a 32-byte key and a 16-byte vector. Encrypto returns ciphertext and
 * CreateSignature returns an HMAC-SHA1 digest, both as Base64, so the other side must derive the
 * same padded bytes to decrypt or verify.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace Utility.Cryptography
{
    /// <summary>
    /// Rijndael 加密登录题库等外部系统时传递的参数：密钥取配置项 RijndaelKey（WebUtil.RijndaelKey，
    /// 两端共用），向量取密钥的前 16 字节，密文和签名都以 Base64 表示。
    /// </summary>
    public class Rijndael
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public Rijndael()
        {
            key = Bytes(OEMSEWebBase.WebUtil.RijndaelKey, 32);
            iv = Bytes(OEMSEWebBase.WebUtil.RijndaelKey, 16);
        }

        /// <summary>
        /// 加密字符串（UTF-8）
        /// </summary>
        public string Encrypto(string text)
        {
            // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding, and with
            // the 32-byte key it runs as AES-256; 5 bytes of text pad to one 16-byte block, which
            // is 24 Base64 characters, and null or empty text still yields one full padding block.
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv))
            {
                byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }

        /// <summary>
        /// 以密钥对字符串签名（HMAC-SHA1），对方以同一密钥验证参数未被改动
        /// </summary>
        public string CreateSignature(string text)
        {
            // The HMAC is keyed with the padded 32-byte array, not with the raw setting, and its
            // 20-byte digest always encodes to 28 Base64 characters.
            using (HMACSHA1 hmac = new HMACSHA1(key))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")));
            }
        }

        // 配置的字符串取 UTF-8 字节，不足补零、过长截断到所需长度
        private static byte[] Bytes(string setting, int length)
        {
            // Example: setting "abc" with length 16 gives 0x61 0x62 0x63 followed by 13 zero
            // bytes; truncation counts bytes, so a multi-byte character can be cut in two.
            byte[] bytes = new byte[length];
            byte[] given = Encoding.UTF8.GetBytes(setting ?? "");
            Array.Copy(given, bytes, Math.Min(given.Length, length));
            return bytes;
        }
    }
}
