namespace TALRENIX.LMS.BusinessEntities.LMSReports
{
    /// <summary>
    /// 报表列表的身份模式（0 表示未指定，按教师处理）
    /// </summary>
    public enum RoleModel
    {
        /// <summary>
        /// 教师
        /// </summary>
        teacher = 1
    }
}
