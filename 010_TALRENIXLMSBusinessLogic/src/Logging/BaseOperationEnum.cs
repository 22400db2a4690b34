namespace TALRENIX.LMS.BusinessLogic.Logging
{
    /// <summary>
    /// 基本操作类型，各日志类据此选出对应的日志事件（LogEventEnum）
    /// </summary>
    public enum BaseOperationEnum
    {
        /// <summary>
        /// 删除
        /// </summary>
        Remove,
        /// <summary>
        /// 添加
        /// </summary>
        Add,
        /// <summary>
        /// 保存
        /// </summary>
        Save
    }
}
