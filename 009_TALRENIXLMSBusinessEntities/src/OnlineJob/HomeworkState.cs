namespace TALRENIX.LMS.BusinessEntities.OnlineJob
{
    /// <summary>
    /// 在线作业状态，与表online_r_Homework的State列对应
    /// </summary>
    public enum HomeworkState
    {
        /// <summary>
        /// 未提交（作答中）
        /// </summary>
        Unsubmit = 1,
        /// <summary>
        /// 已提交，待批改
        /// </summary>
        Submit = 2,
        /// <summary>
        /// 批改中（已保存未提交）
        /// </summary>
        Marking = 3,
        /// <summary>
        /// 已批改
        /// </summary>
        Marked = 4,
        /// <summary>
        /// 已完成：移入online_r_HomeworkFinish的作业，读出时State为4
        /// </summary>
        Finished = Marked
    }
}
