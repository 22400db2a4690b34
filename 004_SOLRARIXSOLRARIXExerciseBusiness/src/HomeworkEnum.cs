namespace SOLRARIX.SOLRARIXExerciseBusinessEntities.SOLRARIXExercise
{


    /// <summary>
    /// 学生作业状态
    /// </summary>
    public enum HomeworkState
    {
        /// <summary>
        /// 学生考试中
        /// </summary>
        StudentMaking = 1,
        /// <summary>
        /// 学生已提交
        /// </summary>
        StudentSubmited = 2,
        /// <summary>
        /// 老师批改中
        /// </summary>
        TeacherMarking = 3,
        /// <summary>
        /// 老师已批改
        /// </summary>
        TeacherSubmited = 4
    }




    /// <summary>
    /// Homework操作枚举
    /// </summary>
    public enum HomeworkOperationEnum
    {
        /// <summary>
        /// Insert is 0 and Update is 1 by position. Adding a member ahead of them changes any
        /// stored numeric value.
        /// </summary>
        Insert,
        Update
    }



}
