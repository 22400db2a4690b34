#region Using Directives

using System;

using TALRENIX.LMS.BusinessLogic.OpenCourse.Resources;

#endregion

namespace TALRENIX.LMS.BusinessLogic.OpenCourse.Exceptions
{
    /// <summary>
    /// StudentCourseClick查询无结果异常
    /// </summary>
    [Serializable]
    public class StudentCourseClickNotFoundException : Exception
    {
        #region Constructors

        /// <summary>
        /// 初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        public StudentCourseClickNotFoundException()
            : base()
        {
        }


        /// <summary>
        /// 初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        /// <param name="studentCourseID">学生课程ID。</param>
        public StudentCourseClickNotFoundException(int studentCourseID)
            : this(studentCourseID, String.Format(System.Globalization.CultureInfo.CurrentCulture, ExceptionResource.StudentCourseClickNotFoundMessage, studentCourseID))
        {
        }


        /// <summary>
        /// 初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        /// <param name="studentCourseID">学生课程ID。</param>
        /// <param name="message">表示异常的错误信息。</param>
        public StudentCourseClickNotFoundException(int studentCourseID, string message)
            : this(studentCourseID, message, null)
        {
        }


        /// <summary>
        /// 初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public StudentCourseClickNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }


        /// <summary>
        /// 初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        /// <param name="studentCourseID">学生课程ID。</param>
        /// <param name="message">表示异常的错误信息。</param>
        /// <param name="inner">内部异常。</param>
        public StudentCourseClickNotFoundException(int studentCourseID, string message, Exception inner)
            : base(message, inner)
        {
        }


        /// <summary>
        /// 使用指定的序列化和上下文初始化StudentCourseClickNotFoundException类的新实例。
        /// </summary>
        /// <param name="info">序列化对象数据。</param>
        /// <param name="context">有关源和目标的上下文信息。</param>
        protected StudentCourseClickNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
