using System;
using TALRENIX.LMS.BusinessLogic.TeacherCourse.Resources;
using System.Globalization;

namespace TALRENIX.LMS.BusinessLogic.TeacherCourse.Exceptions {
    /// <summary>
    /// 没有权限查看课程信息
    /// </summary>
    public class TeacherCourseNotAuthorizedException : Exception {
        /// <summary>
        /// Constructors the specified course id.
        /// </summary>
        /// <param name="courseId">The course id.</param>
        public TeacherCourseNotAuthorizedException(Int32 courseId)
            : this(String.Format(CultureInfo.CurrentCulture, ExceptionResource.TeacherCourseNotAuthorizedMessage, courseId)) { }

        /// <summary>
        /// Constructors the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public TeacherCourseNotAuthorizedException(String message)
            : this(message, null) { }

        /// <summary>
        /// Constructors the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public TeacherCourseNotAuthorizedException(String message, Exception inner) : base(message, inner) { }
    }
}
