namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 群成员查询范围
    /// </summary>
    public enum GroupMemberSortEnum
    {
        /// <summary>
        /// 群友、管理员和创建者
        /// </summary>
        [Enum("群友、管理员和创建者")]
        All = 0,

        /// <summary>
        /// 普通成员
        /// </summary>
        [Enum("普通成员")]
        Normal = 1,
    }
}
