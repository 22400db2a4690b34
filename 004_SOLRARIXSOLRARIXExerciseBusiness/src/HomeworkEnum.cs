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
        TeacherSubmited = 4,

        // The names below are the ones that the pages use; each is the state above of the same
        // value.
        /// <summary>
        /// 学生作答中，还未提交
        /// </summary>
        Doing = StudentMaking,
        NotSubmit = StudentMaking,
        /// <summary>
        /// 学生已提交，老师还未评阅
        /// </summary>
        SubmittedAndNotReviewed = StudentSubmited,
        /// <summary>
        /// 老师评阅中（已保存但未提交评阅）
        /// </summary>
        SubmittedAndReviewing = TeacherMarking,
        MarkThenSave = TeacherMarking,
        /// <summary>
        /// 已评阅（已判分）
        /// </summary>
        Marked = TeacherSubmited,
        MarkFinished = TeacherSubmited,
        Judged = TeacherSubmited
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
        Update,

        // The names that the pages use: a student's first save or submit inserts, later ones and
        // the teacher's marking update.
        HomeworkAdd = Insert,
        HomeworkSave = Update,
        Edit = Update
    }



}
