using System.Configuration;

namespace OpenTestPaper.Configuration
{
    /// <summary>
    /// ItemDBWeb 题库网站的设置
    /// </summary>
    public static class ItemDBWeb
    {
        /// <summary>
        /// 题库网站的地址（配置项 ItemDBHost）
        /// </summary>
        public static string HostUrl
        {
            get { return ConfigurationManager.AppSettings["ItemDBHost"]; }
        }
    }
}
