namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 按下载、提交、评分状态查询学生作业的方式（以整数值传给存储过程；调用者尚未用到具名的值）
    /// </summary>
    public enum DownloadSubmitMarkQueryType
    {
    }
}
