namespace TALRENIX.LMS.BusinessEntities.PublicEnum
{
    /// <summary>
    /// 页面操作类型，其小写名称即页面查询参数 Op 的取值
    /// </summary>
    public enum EnumOperate
    {
        /// <summary>
        /// 查看
        /// </summary>
        Select,

        /// <summary>
        /// 添加
        /// </summary>
        Insert,

        /// <summary>
        /// 修改
        /// </summary>
        Edit
    }
}
