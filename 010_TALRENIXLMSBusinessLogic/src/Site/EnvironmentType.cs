namespace TALRENIX.LMS.BusinessLogic.Site
{
    /// <summary>
    /// 站点环境的类型（Site_Environment.Type），用于按类型和参数查找环境
    /// </summary>
    public static class EnvironmentType
    {
        /// <summary>
        /// 高校，参数为高校编号
        /// </summary>
        public const string University = "University";
    }
}
