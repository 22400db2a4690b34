namespace OpenTestPaper
{
    /// <summary>
    /// DisplayMode 试卷的显示方式。
    /// </summary>
    public enum DisplayMode
    {
        // 学生答题
        Test,
        // 预览试卷
        Preview,
        // 教师批阅
        Judge,
        // 查看答卷及得分
        Review,
        // 查看答卷，不显示得分
        ReviewNoScore,

        // 页面使用的其他名称
        Run = Test,
        Teacher = Judge,
        AnswerCompletion = Review
    }
}
