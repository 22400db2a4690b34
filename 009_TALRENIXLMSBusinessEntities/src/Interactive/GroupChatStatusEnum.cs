namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 群聊发言状态
    /// </summary>
    public enum GroupChatStatusEnum
    {
        /// <summary>
        /// 有效
        /// </summary>
        [Enum("有效")]
        Valid = 1,

        /// <summary>
        /// 无效
        /// </summary>
        [Enum("无效")]
        Invalid = 0,
    }
}
