namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 消息状态（表FI_MessageStatus的Status列）
    /// </summary>
    public enum MessageStatusEnum
    {
        /// <summary>
        /// 已删除
        /// </summary>
        Deleted = 0,
        /// <summary>
        /// 未读
        /// </summary>
        Unread = 1,
        /// <summary>
        /// 已读
        /// </summary>
        Read = 2,
        /// <summary>
        /// 无效（后台消息管理中即已删除）
        /// </summary>
        Invalid = Deleted,
        /// <summary>
        /// 有效（后台消息管理中即未删除）
        /// </summary>
        Valid = Unread
    }
}
