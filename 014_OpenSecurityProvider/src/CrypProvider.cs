/*
 * Encrypts strings with DES in its default CBC mode with PKCS7 padding, returns the ciphertext as
 * uppercase hex, and reverses that. One overload pair takes its key and IV from the RgbKeys and
 * RgbIV app settings through cached properties, encoded as UTF-8. The other pair takes them as
 * arguments, encoded as UTF-16. Plain text is UTF-8 in all four methods, so text can only be
 * decrypted with the matching overload and the same key material.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Open.Security.Provider
{
    /// <summary>
    /// 加密解密类
    /// </summary>
    public class CrypProvider
    {
        #region 从配置文件中读取的常规秘钥
        /// <summary>
        /// DESCryptoServiceProvider加密敏感信息或对称加密密钥
        /// </summary>
        private static string rgbKeys = null;
        /// <summary>
        /// DESCryptoServiceProvider初始化向量
        /// </summary>
        private static string rgbIV = null;
        /// <summary>
        /// DESCryptoServiceProvider加密敏感信息或对称加密密钥
        /// </summary>
        public static byte[] RgbKeys
        {
            get
            {
                // The setting is read once and cached for the life of the AppDomain. A missing
                // entry is cached as an empty string, so later configuration changes are not seen.
                if (rgbKeys == null)
                {
                    rgbKeys = ConfigurationSettings.AppSettings["RgbKeys"] != null
                        ? ConfigurationSettings.AppSettings["RgbKeys"]
                        : string.Empty;
                }

                // A new array is built on every get. DES needs exactly 8 bytes, so the setting
                // must encode to 8 UTF-8 bytes, for example 8 ASCII characters.
                return Encoding.UTF8.GetBytes(rgbKeys);
            }
        }

        /// <summary>
        /// DESCryptoServiceProvider初始化向量
        /// </summary>
        public static byte[] RgbIV
        {
            get
            {
                if (rgbIV == null)
                {
                    // Uses the same lazy read and caching as RgbKeys, here for the initialization
                    // vector.
                    rgbIV = ConfigurationSettings.AppSettings["RgbIV"] != null
                        ? ConfigurationSettings.AppSettings["RgbIV"]
                        : string.Empty;
                }

                // Like the key, the IV has to come to 8 UTF-8 bytes.
                return Encoding.UTF8.GetBytes(rgbIV);
            }
        }
        #endregion

        #region 加密解密算法
        /// <summary>
        /// DES加密算法
        /// </summary>
        public static string Encryptor(string original)
        {
            StringBuilder cryptString = new StringBuilder();
            DESCryptoServiceProvider crypProvider = new DESCryptoServiceProvider();
            // Setting Key or IV throws a CryptographicException if its byte count is not 8.
            crypProvider.Key = RgbKeys;
            crypProvider.IV = RgbIV;

            byte[] inputByteArray = Encoding.UTF8.GetBytes(original);
            using (MemoryStream mst= new MemoryStream())
            {
                using (CryptoStream cst = new CryptoStream(mst, crypProvider.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cst.Write(inputByteArray, 0, inputByteArray.Length);
                    // FlushFinalBlock writes the padded last block; without it the end of the
                    // ciphertext is lost. The output is rounded up to the next multiple of 8
                    // bytes, so 5 UTF-8 bytes give 8 and 8 bytes give 16.
                    cst.FlushFinalBlock();
                }
                // Each byte becomes two uppercase hex digits, so 10 becomes "0A" and the string
                // has twice as many characters as there are ciphertext bytes.
                foreach (byte b in mst.ToArray())
                {
                    cryptString.AppendFormat("{0:X2}", b);
                }
                mst.Close();
            }

            return cryptString.ToString();
        }

        /// <summary>
        /// DES解密算法
        /// </summary>
        public static string Decryptor(string crypt)
        {
            string original = string.Empty;
            DESCryptoServiceProvider crypProvider = new DESCryptoServiceProvider();
            crypProvider.Key = RgbKeys;
            crypProvider.IV = RgbIV;

            // The hex is parsed two characters at a time. A trailing odd character is dropped, and
            // a non-hex pair makes Convert.ToInt32 throw a FormatException.
            byte[] inputByteArray = new byte[crypt.Length / 2];
            for (int x = 0; x < crypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(crypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            using (MemoryStream msc = new MemoryStream())
            {
                using (CryptoStream csc = new CryptoStream(msc, crypProvider.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    csc.Write(inputByteArray, 0, inputByteArray.Length);
                    // The padding is checked and removed here. Ciphertext that is not a multiple
                    // of 8 bytes, or that was made with another key or IV, can throw a
                    // CryptographicException at this point.
                    csc.FlushFinalBlock();
                }
                // UTF-8 is used here to match the encoding in Encryptor.
                original = Encoding.UTF8.GetString(msc.ToArray());
                msc.Close();
            }

            return original;
        }

        /// <summary>
        /// DES加密算法
        /// </summary>
        public static string Encryptor(string original,string pubKey,string priKey)
        {
            StringBuilder cryptString = new StringBuilder();
            DESCryptoServiceProvider crypProvider = new DESCryptoServiceProvider();
            // Encoding.Unicode is UTF-16, two bytes per character, so pubKey needs 4 characters to
            // give the 8 key bytes.
            crypProvider.Key = Encoding.Unicode.GetBytes(pubKey);
            // priKey serves as the IV and likewise needs 4 characters.
            crypProvider.IV = Encoding.Unicode.GetBytes(priKey);

            byte[] inputByteArray = Encoding.UTF8.GetBytes(original);
            using (MemoryStream mst= new MemoryStream())
            {
                using (CryptoStream cst = new CryptoStream(mst, crypProvider.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cst.Write(inputByteArray, 0, inputByteArray.Length);
                    cst.FlushFinalBlock();
                }
                // The hex output is the same as in the configured-key Encryptor; only the key
                // source differs.
                foreach (byte b in mst.ToArray())
                {
                    cryptString.AppendFormat("{0:X2}", b);
                }
                mst.Close();
            }

            return cryptString.ToString();
        }

        /// <summary>
        /// DES解密算法
        /// </summary>
        public static string Decryptor(string crypt,string pubKey,string priKey)
        {
            string original = string.Empty;
            DESCryptoServiceProvider crypProvider = new DESCryptoServiceProvider();
            // The key and IV are encoded as UTF-16, as in the three-argument Encryptor, so that
            // the bytes match.
            crypProvider.Key = Encoding.Unicode.GetBytes(pubKey);
            crypProvider.IV = Encoding.Unicode.GetBytes(priKey);

            // Hex parsing, odd lengths and bad characters are handled as in the configured-key
            // Decryptor.
            byte[] inputByteArray = new byte[crypt.Length / 2];
            for (int x = 0; x < crypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(crypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }

            using (MemoryStream msc = new MemoryStream())
            {
                using (CryptoStream csc = new CryptoStream(msc, crypProvider.CreateDecryptor(), CryptoStreamMode.Write))
                {
                    csc.Write(inputByteArray, 0, inputByteArray.Length);
                    csc.FlushFinalBlock();
                }
                original = Encoding.UTF8.GetString(msc.ToArray());
                msc.Close();
            }

            return original;
        }
        #endregion
    }
}
