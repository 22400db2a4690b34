using System;

namespace TALRENIX.LMS.BusinessEntities.Course
{
    /// <summary>
    /// 课程评价的评价类型（按课程分页查询评价时传入）
    /// </summary>
    public static class EvaluationType
    {
        /// <summary>
        /// 学生对课程的评价
        /// </summary>
        public const int StudentCourse = 1;
    }
}
