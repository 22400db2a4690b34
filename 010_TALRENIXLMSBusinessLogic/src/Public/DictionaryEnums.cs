namespace TALRENIX.LMS.BusinessLogic.Public
{
    /// <summary>
    /// 字典枚举对象
    /// </summary>
    public enum DictionaryEnums
    {
        /// <summary>
        /// 文章状态
        /// </summary>
        CMS_Post_Status = 0,
        /// <summary>
        /// 文章类型
        /// </summary>
        CMS_Post_Type = 1
    }
}
