using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
    /// <summary>
    /// 课程作业异常
    /// </summary>
    public class Online_r_CourseExerciseNotFoundException : Exception
    {
        /// <summary>
        /// 课程作业异常
        /// </summary>
        public Online_r_CourseExerciseNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// 课程作业异常
        /// </summary>
        /// <param name="courseExerciseID">课程作业编号</param>
        public Online_r_CourseExerciseNotFoundException(int courseExerciseID)
            : this(courseExerciseID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Online_r_CourseExerciseNotFoundMessage, courseExerciseID), null)
        {
        }

        /// <summary>
        /// 课程作业异常
        /// </summary>
        /// <param name="courseExerciseID">课程作业编号</param>
        /// <param name="message">错误信息</param>
        public Online_r_CourseExerciseNotFoundException(int courseExerciseID, string message)
            : this(courseExerciseID, message, null)
        {
        }

        /// <summary>
        /// 课程作业异常
        /// </summary>
        /// <param name="message">错误信息</param>
        public Online_r_CourseExerciseNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// 课程作业异常
        /// </summary>
        /// <param name="courseExerciseID">课程作业编号</param>
        /// <param name="message">错误信息</param>
        public Online_r_CourseExerciseNotFoundException(int courseExerciseID, string message, Exception inner)
            : base(message, inner)
        {
        }
	
        /// <summary>
        /// 课程作业异常
        /// </summary>
        protected Online_r_CourseExerciseNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
