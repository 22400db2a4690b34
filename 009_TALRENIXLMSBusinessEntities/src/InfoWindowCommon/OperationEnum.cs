namespace TALRENIX.LMS.BusinessEntities.InfoWindowCommon
{
    /// <summary>
    /// 信息窗口（作业信息编辑、课程作业信息等控件）的操作方式，其值即控件的 Operation 属性
    /// </summary>
    public enum OperationEnum
    {
        /// <summary>
        /// 添加
        /// </summary>
        Add = 1,

        /// <summary>
        /// 修改
        /// </summary>
        Edit = 2,

        /// <summary>
        /// 删除
        /// </summary>
        Delete = 3,

        /// <summary>
        /// 查看
        /// </summary>
        View = 4
    }
}
