namespace TALRENIX.LMS.BusinessEntities.Pts
{
    /// <summary>
    /// 批次状态（新建批次为1）
    /// </summary>
    public enum PtsBatchStatus
    {
        /// <summary>
        /// 未设比例
        /// </summary>
        Unrated = 1,
        /// <summary>
        /// 有设比例
        /// </summary>
        Rated = 2,
        /// <summary>
        /// 有计算
        /// </summary>
        Computed = 3,
        /// <summary>
        /// 已审核
        /// </summary>
        Audited = 4,
        /// <summary>
        /// 已导出
        /// </summary>
        Exported = 5
    }

    /// <summary>
    /// 批次详细状态
    /// </summary>
    public enum PtsDetailStatus
    {
        /// <summary>
        /// 未计算
        /// </summary>
        Rated = 2,
        /// <summary>
        /// 已计算
        /// </summary>
        Computed = 3
    }
}
