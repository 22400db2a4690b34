namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 按下载、提交、评分状态查询学生作业的方式（以整数值传给存储过程）
    /// </summary>
    public enum DownloadSubmitMarkQueryType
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
        /// 已提交未评分
        /// </summary>
        NotMarked = 3,
        /// <summary>
        /// 已评分
        /// </summary>
        Marked = 4
    }
}
