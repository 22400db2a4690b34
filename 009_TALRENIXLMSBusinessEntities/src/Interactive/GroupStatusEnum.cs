namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 群状态
    /// </summary>
    public enum GroupStatusEnum
    {
        /// <summary>
        /// 正常
        /// </summary>
        [Enum("正常")]
        Normal = 1,

        /// <summary>
        /// 隔离
        /// </summary>
        [Enum("隔离")]
        Isolate = 0,
    }
}
