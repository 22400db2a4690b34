namespace SOLRARIX.SOLRARIXExerciseIDataAccess.SOLRARIXExercise
{
    /// <summary>
    /// 作业历史记录数据访问接口。The factory hands it out, but no logic class calls a member of
    /// it yet, so it declares none.
    /// </summary>
    public interface IHomeworkHistoryDataAccess
    {
    }
}
