using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 试题异常
    /// </summary>
    public class Rs_e_QuestionNotFoundException : Exception
    {
        #region constructor..
        /// <summary>
        /// constructor..
        /// </summary>
        public Rs_e_QuestionNotFoundException() { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="questionID"></param>
        public Rs_e_QuestionNotFoundException(int questionID) : this(questionID, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.Rs_e_QuestionNotFoundMessage, questionID), null) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="questionID"></param>
        /// <param name="message"></param>
        public Rs_e_QuestionNotFoundException(int questionID, string message) : this(questionID, message, null) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public Rs_e_QuestionNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="questionID"></param>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public Rs_e_QuestionNotFoundException(int questionID, string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected Rs_e_QuestionNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion constructor..
    }
}
