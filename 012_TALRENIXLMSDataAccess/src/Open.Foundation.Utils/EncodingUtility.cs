using System;
using System.Text;

namespace Open.Foundation.Utils
{
    /// <summary>
    /// 编码工具
    /// </summary>
    public static class EncodingUtility
    {
        /// <summary>
        /// Base64 串解码为 UTF-8 文本
        /// </summary>
        public static string Base64Decode(string text)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(text));
        }
    }
}
