namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 消息类型
    /// </summary>
    public enum MessageTypeEnum
    {
        /// <summary>
        /// 普通
        /// </summary>
        [Enum("普通")]
        General = 0,

        /// <summary>
        /// 消息
        /// </summary>
        [Enum("消息")]
        Message = 1,

        /// <summary>
        /// 请求
        /// </summary>
        [Enum("请求")]
        Request = 2,

        /// <summary>
        /// 系统消息
        /// </summary>
        [Enum("系统消息")]
        System = 3,

        /// <summary>
        /// 指定消息
        /// </summary>
        [Enum("指定消息")]
        SpecifyMessage = 4,

        /// <summary>
        /// 公告
        /// </summary>
        [Enum("公告")]
        Notice = 5,
    }
}
