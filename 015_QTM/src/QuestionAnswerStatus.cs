namespace QTM
{
    /// <summary>
    /// Lifecycle of an answer from start through teacher marking.
    /// </summary>
    public enum QuestionAnswerStatus
    {
        Unknown,         //未知
        Initial,         //试题解答初始时刻
        StudentResponding,  //学生解答中
        StudentSubmited,    //学生已提交
        TeacherMarking,     //教师评分中
        TeacherSubmeted     //教师已提交
    }
}
