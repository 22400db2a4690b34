/*
 * Reads the PortalConfig section, which lists sub-sites keyed by numeric id, and resolves a
 * request host to a site id. Callers pass that id to the GetSite methods to read the site's root,
 * home page and login page. PortalSiteCollection supplies the id as each element's key, which is
 * what lets its indexer find sites by id.
 */
using System;
using System.Configuration;

namespace TALRENIX.LMS.WebBase
{
    /// <summary>
    /// 门户配置（Web.config的PortalConfig节）：各子站点的域名、根目录、首页及登录页
    /// </summary>
    public class PortalConfig : ConfigurationSection
    {
        /// <summary>
        /// 域名未配置时使用的站点编号，0表示没有
        /// </summary>
        [ConfigurationProperty("defaultSiteID", DefaultValue = 0)]
        public int DefaultSiteID
        {
            // Reads 0 when the attribute is absent, which getSiteIDByHost then returns as "no
            // site".
            get { return (int)this["defaultSiteID"]; }
        }

        /// <summary>
        /// 站点列表，按站点编号索引
        /// </summary>
        [ConfigurationProperty("sites", IsDefaultCollection = false)]
        [ConfigurationCollection(typeof(PortalSite), AddItemName = "site")]
        public PortalSiteCollection Sites
        {
            get { return (PortalSiteCollection)this["sites"]; }
        }

        /// <summary>
        /// 取得域名对应的站点编号
        /// </summary>
        /// <param name="host">域名</param>
        /// <param name="useDefaultSite">域名未配置时是否取默认站点</param>
        /// <returns>站点编号，0表示没有对应的站点</returns>
        public int getSiteIDByHost(string host, bool useDefaultSite)
        {
            // Sites are scanned in configuration order and the first whose hosts list contains the
            // host wins, so a host listed under two sites resolves to the earlier one.
            foreach (PortalSite site in Sites)
            {
                // Each comma-separated entry is trimmed and compared ignoring case, so hosts "a,
                // B" matches host "b"; the host argument itself is not trimmed.
                if (Array.Exists(site.Hosts.Split(','), item => item.Trim().Equals(host, StringComparison.OrdinalIgnoreCase)))
                {
                    return site.ID;
                }
            }
            // With no match, 0 comes back unless useDefaultSite is true, in which case
            // DefaultSiteID is returned, itself 0 when unset.
            return useDefaultSite ? DefaultSiteID : 0;
        }

        /// <summary>
        /// 站点首页
        /// </summary>
        public string GetSiteDefaultPage(int siteID)
        {
            // siteID must be a configured id: the indexer returns null for an unknown id such as
            // 0, and reading a property of that null throws NullReferenceException.
            return Sites[siteID].DefaultPage;
        }

        /// <summary>
        /// 站点根目录
        /// </summary>
        public string GetSiteRoot(int siteID)
        {
            return Sites[siteID].Root;
        }

        /// <summary>
        /// 站点登录页
        /// </summary>
        public string GetSiteLoginPage(int siteID)
        {
            return Sites[siteID].LoginPage;
        }
    }

    /// <summary>
    /// 门户的一个子站点
    /// </summary>
    public class PortalSite : ConfigurationElement
    {
        /// <summary>
        /// 站点编号（站点设置的编号）
        /// </summary>
        [ConfigurationProperty("id", IsRequired = true, IsKey = true)]
        public int ID
        {
            get { return (int)this["id"]; }
        }

        /// <summary>
        /// 站点的域名，以逗号分隔
        /// </summary>
        [ConfigurationProperty("hosts", IsRequired = true)]
        public string Hosts
        {
            // Read raw; splitting and trimming happen in getSiteIDByHost.
            get { return (string)this["hosts"]; }
        }

        /// <summary>
        /// 站点根目录
        /// </summary>
        [ConfigurationProperty("root", IsRequired = true)]
        public string Root
        {
            get { return (string)this["root"]; }
        }

        /// <summary>
        /// 站点首页
        /// </summary>
        [ConfigurationProperty("defaultPage", IsRequired = true)]
        public string DefaultPage
        {
            get { return (string)this["defaultPage"]; }
        }

        /// <summary>
        /// 站点登录页
        /// </summary>
        [ConfigurationProperty("loginPage", IsRequired = true)]
        public string LoginPage
        {
            get { return (string)this["loginPage"]; }
        }

        /// <summary>
        /// 登录时是否按站点环境的高校验证学生学历
        /// </summary>
        [ConfigurationProperty("isValidStudentSchool", DefaultValue = false)]
        public bool IsValidStudentSchool
        {
            get { return (bool)this["isValidStudentSchool"]; }
        }
    }

    /// <summary>
    /// 门户的站点列表
    /// </summary>
    public class PortalSiteCollection : ConfigurationElementCollection
    {
        protected override ConfigurationElement CreateNewElement()
        {
            return new PortalSite();
        }

        /// <summary>
        /// The key is the boxed int id, which is why the indexer passes (object)siteID to BaseGet.
        /// </summary>
        protected override object GetElementKey(ConfigurationElement element)
        {
            return ((PortalSite)element).ID;
        }

        /// <summary>
        /// 按站点编号取得站点
        /// </summary>
        public PortalSite this[int siteID]
        {
            get { return (PortalSite)BaseGet((object)siteID); }
        }
    }
}
