using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace TALRENIX.LMS.BusinessLogic.CourseWare.Exceptions
{
    /// <summary>
    /// 课件扩展信息异常
    /// </summary>
    public class Rs_e_CoursewareExpandInfoNotFoundException : Exception
    {
        #region constructor..
        /// <summary>
        /// constructor..
        /// </summary>
        public Rs_e_CoursewareExpandInfoNotFoundException() { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="expandInfoID"></param>
        public Rs_e_CoursewareExpandInfoNotFoundException(int expandInfoID) : this(expandInfoID, string.Format(CultureInfo.CurrentCulture, Resources.ExceptionResource.Rs_e_CoursewareExpandInfoNotFoundMessage, expandInfoID), null) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="expandInfoID"></param>
        /// <param name="message"></param>
        public Rs_e_CoursewareExpandInfoNotFoundException(int expandInfoID, string message) : this(expandInfoID, message, null) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public Rs_e_CoursewareExpandInfoNotFoundException(string message, Exception inner) : this(0, message, inner) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="expandInfoID"></param>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public Rs_e_CoursewareExpandInfoNotFoundException(int expandInfoID, string message, Exception inner) : base(message, inner) { }
        /// <summary>
        /// constructor..
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected Rs_e_CoursewareExpandInfoNotFoundException(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion constructor..
    }
}
