namespace TALRENIX.LMS.BusinessEntities.OfflineHw
{
    /// <summary>
    /// 按截止日期查询作业的方式（以整数值传给存储过程；调用者尚未用到具名的值）
    /// </summary>
    public enum EndDateQueryType
    {
    }
}
