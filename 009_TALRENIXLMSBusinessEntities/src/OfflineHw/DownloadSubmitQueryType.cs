namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 按学生的下载、提交状态查询作业的方式（以整数值传给存储过程，与 DownloadSubmitMarkQueryType 的前几个值一致）
    /// </summary>
    public enum DownloadSubmitQueryType
    {
        /// <summary>
        /// 全部
        /// </summary>
        All = 0,
        /// <summary>
        /// 未下载
        /// </summary>
        NotDownloaded = 1,
        /// <summary>
        /// 已下载未提交
        /// </summary>
        NotSubmitted = 2,
        /// <summary>
        /// 已提交
        /// </summary>
        Submitted = 3
    }
}
