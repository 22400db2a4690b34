using System;
using System.Security.Cryptography;
using System.Text;
using OEMSEWebBase;

namespace Utility.Cryptography
{
    /// <summary>
    /// 以 RijndaelKey 配置项为密钥的 Rijndael 加密和签名，用于把登录信息带给题库网站（Portal.aspx?p1..p4）
    /// </summary>
    public class Rijndael
    {
        private readonly byte[] key;
        private readonly byte[] iv;

        public Rijndael()
        {
            byte[] secret = Encoding.UTF8.GetBytes(WebUtil.RijndaelKey ?? string.Empty);
            key = SHA256.Create().ComputeHash(secret);
            iv = MD5.Create().ComputeHash(secret);
        }

        /// <summary>
        /// 加密文本，返回 Base64 串
        /// </summary>
        public string Encrypto(string text)
        {
            using (RijndaelManaged rijndael = new RijndaelManaged())
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor(key, iv))
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 文本加密钥的 SHA1 摘要（十六进制），供接收方验证参数未被改动
        /// </summary>
        public string CreateSignature(string text)
        {
            byte[] hash = SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes((text ?? string.Empty) + WebUtil.RijndaelKey));
            return BitConverter.ToString(hash).Replace("-", string.Empty);
        }
    }
}
