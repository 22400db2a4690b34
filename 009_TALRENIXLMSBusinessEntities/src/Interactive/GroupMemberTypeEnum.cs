namespace TALRENIX.LMS.BusinessEntities.Interactive
{
    /// <summary>
    /// 群成员类型（以整数值传给存储过程；调用者尚未用到具名的值）
    /// </summary>
    public enum GroupMemberTypeEnum
    {
    }
}
