using System;
using System.Globalization;
using System.Runtime.Serialization;

using TALRENIX.LMS.BusinessLogic.OnlineJob.Resources;

namespace TALRENIX.LMS.BusinessLogic.OnlineJob.Exceptions
{
    /// <summary>
    /// 作业试卷异常
    /// </summary>
    public class Online_r_ExerciseTestPaperNotFoundException : Exception
    {
        /// <summary>
        /// 作业试卷异常
        /// </summary>
        public Online_r_ExerciseTestPaperNotFoundException()
            : base()
        {
        }

        /// <summary>
        /// 作业试卷异常
        /// </summary>
        /// <param name="exerciseTestPaperID">作业试卷编号</param>
        public Online_r_ExerciseTestPaperNotFoundException(int exerciseTestPaperID)
            : this(exerciseTestPaperID, string.Format(CultureInfo.CurrentCulture, ExceptionResource.Online_r_ExerciseTestPaperNotFoundMessage, exerciseTestPaperID), null)
        {
        }

        /// <summary>
        /// 作业试卷异常
        /// </summary>
        /// <param name="exerciseTestPaperID">作业试卷编号</param>
        /// <param name="message">错误信息</param>
        public Online_r_ExerciseTestPaperNotFoundException(int exerciseTestPaperID, string message)
            : this(exerciseTestPaperID, message, null)
        {
        }

        /// <summary>
        /// 作业试卷异常
        /// </summary>
        /// <param name="message">错误信息</param>
        public Online_r_ExerciseTestPaperNotFoundException(string message, Exception inner)
            : this(0, message, inner)
        {
        }

        /// <summary>
        /// 作业试卷异常
        /// </summary>
        /// <param name="exerciseTestPaperID">作业试卷编号</param>
        /// <param name="message">错误信息</param>
        public Online_r_ExerciseTestPaperNotFoundException(int exerciseTestPaperID, string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// 作业试卷异常
        /// </summary>
        protected Online_r_ExerciseTestPaperNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

    }
}
