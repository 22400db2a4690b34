/*
 * Passes text straight to CrypProvider's Encryptor and Decryptor without adding checks, so null or
 * malformed input behaves as those methods decide.
 */
using Open.Security.Provider;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 文本加密：用 Open.Security.Provider 的 DES 加密，密文为十六进制串
    /// </summary>
    public static class CryptographyUtility
    {
        public static string EncryptTextToString(string text)
        {
            return CrypProvider.Encryptor(text);
        }

        public static string DecryptTextFromString(string text)
        {
            return CrypProvider.Decryptor(text);
        }
    }
}
