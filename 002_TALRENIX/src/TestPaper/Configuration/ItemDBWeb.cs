using System.Configuration;

namespace OpenTestPaper.Configuration
{
    /// <summary>
    /// ItemDBWeb 题库管理系统（网站）的设置：地址取配置项 ItemDBHost，与题库 Web 服务同址。
    /// </summary>
    public static class ItemDBWeb
    {
        /// <summary>
        /// 题库管理系统的网址
        /// </summary>
        public static string HostUrl
        {
            get { return ConfigurationManager.AppSettings["ItemDBHost"]; }
        }
    }
}
