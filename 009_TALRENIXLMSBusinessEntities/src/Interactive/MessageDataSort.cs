namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 消息来源
    /// </summary>
    public enum MessageDataSort
    {
        /// <summary>
        /// 收件箱
        /// </summary>
        [Enum("收件箱")]
        ToMessageBox = 0,
    }
}
