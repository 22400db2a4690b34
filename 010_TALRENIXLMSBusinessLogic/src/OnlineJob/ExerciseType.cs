namespace TALRENIX.LMS.BusinessLogic.OnlineJob
{
    /// <summary>
    /// 习题类型
    /// </summary>
    public enum ExerciseType
    {
        /// <summary>
        /// 标准考试
        /// </summary>
        StandardExam = 1,
        /// <summary>
        /// 课后作业
        /// </summary>
        HomeWork = 2,
        /// <summary>
        /// 随堂练习
        /// </summary>
        Practise = 3,
        /// <summary>
        /// 课程预看
        /// </summary>
        BeforeLearnTest = 4,
        /// <summary>
        /// 随堂测试
        /// </summary>
        Test = 5,
    }
}
